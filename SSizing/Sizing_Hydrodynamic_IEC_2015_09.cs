/*
 * Predicts the hydrodynamic noise of a liquid control valve from flow, pressures, valve
 * coefficients and pipe geometry. There are three variants: a single-stage result that also fills
 * a shared DataTable for a noise dialog, a single-stage run that writes each step to a new Excel
 * worksheet, and a multistage result that first splits the pressure drop over stages chosen by
 * cage type. Each variant works out flow, density, pressure ratios, jet velocity and acoustic
 * efficiency, then picks a turbulent or cavitating branch. It then builds a 33-band spectrum, sums
 * it into one level and adds the insulation value that GetDBAReduction reads from the database.
 * The dialog path needs the shared clmelvoLinVeriables.objclmelvoLinVariables instance, its
 * iRowCount reset and its column chosen before SetValueForNoiseDialog runs, and the Excel path
 * needs the excel field created before either ExportData overload.
 */
using System;
using System.Linq;
using melvoLin;
using System.Data;
using Microsoft.Office.Interop.Excel;
using System.Drawing;

namespace SSizing
{
    /// <summary>
    /// Helper objects are fetched once in the constructor; the Excel wrapper and the data reader
    /// are fields that the export and database methods reuse between calls.
    /// </summary>
    public class Sizing_Hydrodynamic_IEC_2015_09
    {
        /// <summary>
        /// Despite its name this holds the object returned by
        /// clsGetLiquidDataFromDatabase_Instance, and both database methods open their readers
        /// through it.
        /// </summary>
        private Sizing_GetDataFromDatabase objGetGasDataFromDatabase;
        private clsGetObjectsClass objObjectClass;
        private clsUnitsConversion objUnitsConversion;
        private Sizing_CalculateThermoDynamicProperties objCalculateProperties;
        private Sizing_CommonFunctions objSizingCommon;
        /// <summary>
        /// Shared by GetDBAReduction and getDSeriesMultiStageNoiseParameter: each call replaces it
        /// and closes it when done, so the two cannot overlap on one instance.
        /// </summary>
        private System.Data.OleDb.OleDbDataReader objDR;
        private string[,] arrNoise = new string[15, 3];
        /// <summary>
        /// Null until the Excel variant creates it; each call of that method replaces it with a new
        /// clsExcel.clsExcelBase, and both ExportData overloads write to its worksheet.
        /// </summary>
        private clsExcel.clsExcelBase excel = null;
        /// <summary>
        /// Makes sure the shared clmelvoLinVeriables instance exists before anything reads it, then
        /// takes the conversion, property, common-function and database helpers from one
        /// clsGetObjectsClass.
        /// </summary>
        public Sizing_Hydrodynamic_IEC_2015_09()
        {
            if (clmelvoLinVeriables.objclmelvoLinVariables == null)
                clmelvoLinVeriables.GetclmelvoLinVariablesInstance();
            objObjectClass = new clsGetObjectsClass();
            objGetGasDataFromDatabase = objObjectClass.clsGetLiquidDataFromDatabase_Instance();
            objUnitsConversion = objObjectClass.clsUnitsConversion_Instance();
            objCalculateProperties = objObjectClass.clsPvCalculation_Instance();
            objSizingCommon = objObjectClass.Sizing_CommonFunctions_Instance();
        }
        #region "New Noise Follow IEC Norm 2015_09 for Single Stage"//

        /// <summary>
        /// Returns the predicted level for one service condition and stores its intermediate values
        /// as a column of the shared dtExcel table. It returns 0 when the pressure ratio is past
        /// both the turbulent and cavitating ranges. If any step throws, the exception goes to
        /// clsException.catchErr and whatever H held at that moment is returned. cond picks the row
        /// of the local plot arrays and must lie from 0 to 9.
        /// </summary>
        public double Calculate_HydrodynamicNoiseISA_IEC60534_2015_09(double W_InKgh, double Q_InStandardUnit,
            double Gf, double InletDensity, double OutletDensity, double FL, double PvPa, double P1Pa,
            double P2Pa, double OutletPipeOD_m, double OutletPipeWallThickness_m, double calculatedCv, double ratedCV,
            double ValveDia, double InletPipeDia_m, double OutletPipeDia_m, double insulationID,
            double thicknessID, double SeatRingDia, double Fd, double valveSizeID, double ValveTypeId, int cond, string ServiceCondName) //IEC 60534-8-3       Parameters Measured at 1m Dist, mm Pipe
        {
            double Vc = 0;                                                         // Jet velocity
            double Liq_M = 0, Liq_Pfluid = 0;                                      // Fluid flow rate and fluid density
            double n = 0;                                                          // Ring frequency
            double OuteDia = 0, innerDia = 0, H = 0;                               // H = Noise Value
            double N1, N2, N3;
            double ek = 0.0046;                                                    // ek= 0.0046 -> used for connecting vena contracta to acutal valve size
            double Wm = 0, nTurb = 0, nCav = 0, Wa = 0;                            // Mech power, acoustic efficiency factors, sound power
            double Xf = 0, Dj = 0, FrZ = 0, XFzPrelim = 0, FpCav = 0, TLfr = 0;   // Xf = Press Ratio, Dj = JetDiameter
            double Dd = 0, LpiInitial = 0;
            bool isCavitating = false;

            double tp = 0;
            // Y appears only in the denominator of N1; XFzPrelim writes the same 1.17 as a
            // literal, so changing one does not change the other.
            const double Y = 1.17;
            const double c1 = 1498;     //Speed of sound in Liquid
            const double c2 = 343;      //m/s Speed of Sound in Air
            // Used only in TLfr together with c2; their product is 343 * 1.293 ≈ 443.5.
            double Gcom = 1.293;        //Density of Air

            #region Variable Alocation
            // One entry per band of Octave_Frequency and Octave_Lin; both arrays must keep this
            // length and the same band order, or the loop reads past or misaligns them.
            const int FreqCount = 33;
            double[] Fm = new double[FreqCount];
            double[] LpsFr = new double[FreqCount];
            double[] LpJet = new double[FreqCount];

            double HdyDrynoise = 0;
            // Rows are indexed by cond, so only cond 0 to 9 fit; the arrays are local, so each
            // call fills one row and nothing carries over to the next call.
            double[,] HdynoisePlot1 = new double[10, FreqCount];
            double[,] HdynoisePlot2 = new double[10, FreqCount];
            double[,] HdynoisePlot3 = new double[10, FreqCount];
            #endregion
            // Band centre frequencies in Hz from 12.5 Hz to 20 kHz, at which the internal spectrum
            // and the pipe transmission shape are evaluated.
            double[] Octave_Frequency = new double[] {  12.5 ,   16 ,   20 ,   25 ,   31.5 ,   40 ,   50 ,   63 ,   80 ,   100 ,   125 ,   160 ,   200 ,   250 ,   315 ,   400 ,   500 ,   630 , 
        800 , 1000 ,  1250 ,   1600 ,   2000 ,   2500 ,   3150 ,   4000 ,   5000 ,   6300 ,   8000 ,   10000 ,   12500 ,   16000 ,   20000  };
            // Per-band offsets in dB added to each band just before the energy sum: bands near 1
            // to 5 kHz keep about their computed level, while the 12.5 Hz band is lowered by 63.4
            // dB.
            double[] Octave_Lin = new double[] {  -63.4 , -56.7 , -50.5 , -44.7 , -39.4 , -34.6 , -30.2 , -26.2 , -22.5 , -19.1 , -16.1 , -13.4 ,  -10.9 ,  -8.6 ,  -6.6 ,  -4.8 , -3.2 , -1.9 , 
        -0.8 ,    0 ,   0.6 ,    1 ,    1.2 ,    1.3 ,    1.2 ,    1 ,    0.5 ,   -0.1 ,   -1.1 ,   -2.5 ,   -4.3 ,  -6.6 ,  -9.3    };
            try
            {
                #region 2.1 Mass or volumetric flow rate
                // A positive mass flow wins: W = 3600 kg/h gives 1 kg/s. Otherwise Q is turned
                // into kg/s with Gf as relative density, so Q = 10 and Gf = 1 give 10 * 1000 /
                // 3600 ≈ 2.78 kg/s.
                if (W_InKgh > 0)
                {
                    Liq_M = W_InKgh / 3600;
                }
                else
                {
                    Liq_M = Q_InStandardUnit * Gf * 1000 / 3600;
                }
                #endregion

                // Density is 1000 times Gf, for example Gf = 0.8 gives 800 kg/m3; Gf of 0 makes
                // the density 0, so Vc below becomes infinite.
                Liq_Pfluid = 1000 * Gf;
                OuteDia = OutletPipeOD_m / 1000;
                innerDia = OutletPipeOD_m - 2 * OutletPipeWallThickness_m;
                if (innerDia <= 0)
                {
                    H = -1;
                }
                double ValveDiameter = ValveDia / 1000;
                // The seat ring diameter arrives in inches and is converted to mm and then to
                // metres; a zero input is replaced by the valve diameter a few steps later.
                double SeatRingDiameter = objUnitsConversion.convertLengthToMM(SeatRingDia, "in") / 1000;
                

                #region 2.5: Hydrodynamic Noise Following IEC60534 - 8 - 3(2000) : Overview of the Calculated Prediction Method
                
                // The ring frequency, the internal level and the transmission loss use the outlet
                // inside diameter worked out above.
                tp = OutletPipeWallThickness_m;
                // Ring frequency with 5000 m/s as the wall sound speed: an inside diameter of 0.1
                // gives 5000 / (pi * 0.1) ≈ 15 915 Hz.
                n = 5000 / (Math.PI * innerDia);
                // N3 is the valve drop P1 - P2; the branch test below compares it with FrZ times
                // (P1 - Pv).
                N3 = P1Pa - P2Pa;

                if (SeatRingDia == 0)
                {
                    SeatRingDiameter = ValveDiameter;
                }

                // The drop as a share of P1 - Pv: P1 = 1e6, P2 = 6e5 and Pv = 1e5 Pa give 4e5 /
                // 9e5 ≈ 0.444. Pv equal to P1 divides by zero and gives infinity or NaN.
                Xf = N3 / (P1Pa - PvPa);

                // Dd is the drop capped at FL² (P1 - Pv). With FL = 0.9 the cap in the example is
                // 0.81 * 9e5 = 7.29e5 Pa, which is above 4e5, so Dd = 4e5.
                if (P1Pa - P2Pa < Math.Pow(FL, 2) * (P1Pa - PvPa))
                {
                    Dd = P1Pa - P2Pa;
                }
                else
                {
                    Dd = (Math.Pow(FL, 2)) * (P1Pa - PvPa);
                }

                // The preliminary characteristic ratio starts from 0.9 and falls as Fd * sqrt(Cv /
                // (1.17 FL)) grows.
                XFzPrelim = 0.9 / (Math.Sqrt(1 + 3 * Fd * Math.Sqrt(calculatedCv / (1.17 * FL))));

                // Scaled by (6e5 / P1)^0.125, which is 1 at P1 = 6e5 Pa and about 0.938 at P1 =
                // 1e6 Pa, so a higher inlet pressure lowers FrZ.
                FrZ = XFzPrelim * Math.Pow(((6 * Math.Pow(10, 5)) / P1Pa), 0.125);
                // Jet diameter grows with Fd and sqrt(Cv * FL); it divides Vc in N2, so Fd or Cv
                // of 0 gives an infinite peak frequency.
                Dj = ek * Fd * Math.Sqrt(calculatedCv * FL);
                // Jet velocity in the example: sqrt(2 * 4e5 / 800) ≈ 31.6, divided by FL 0.9,
                // gives about 35.1 m/s.
                Vc = (1 / FL) * Math.Sqrt(2 * Dd / Liq_Pfluid);
                // Because Vc² FL² equals 2 Dd / density, Wm comes down to Liq_M * Dd / density: 1
                // kg/s * 4e5 / 800 = 500 W.
                Wm = Liq_M * (Math.Pow(Vc, 2) * Math.Pow(FL, 2) / 2);

                // The turbulent efficiency rises linearly with the jet velocity over the liquid
                // sound speed c1.
                nTurb = Math.Pow(10, -4.6) * (Vc / c1);

                // This is computed before the branch is chosen. When Xf is below FrZ the last
                // factor raises a negative number to the power 1.5, so nCav is NaN, but it enters
                // Wa and the spectrum only on the cavitating branch.
                nCav = 0.32 * nTurb * Math.Sqrt((P1Pa - P2Pa) / Dd * (1 / FrZ)) * Math.Pow(Math.E, (5 * FrZ)) * Math.Pow(((1 - FrZ) / (1 - Xf)), 0.5) * Math.Pow((Xf / FrZ), 5) * Math.Pow((Xf - FrZ), 1.5);

                // When P1 > Pv this test is the same as Xf < FrZ, and then only turbulence
                // radiates. From FrZ up to Xf = 1 the cavitation power is added. At Xf of 1 or
                // more the method returns 0 without filling the dialog table or reading the
                // insulation value.
                if (N3 < FrZ * (P1Pa - PvPa))
                {
                    Wa = nTurb * Wm;
                }
                else if (N3 >= FrZ * (P1Pa - PvPa) && Xf < 1)
                {
                    isCavitating = true;
                    Wa = (nTurb + nCav) * Wm;
                }
                else
                {
                    H = 0;
                    return H;
                }

                // Internal sound pressure level from sound power, density, liquid sound speed and
                // the square of innerDia; Wa of 0 makes the logarithm minus infinity.
                LpiInitial = 10 * Math.Log10(3.2 * Math.Pow(10, 9) * Wa * Liq_Pfluid * c1 / (Math.Pow(innerDia, 2)));

                // The Excel variant uses the same (P1 - Pv) in the last factor as this method.
                N1 = 0.036 * Math.Pow(FL, 2) * calculatedCv * Math.Pow(Fd, 0.75) / (Y * Math.Pow(FrZ, 1.5) * ValveDiameter * SeatRingDiameter) * Math.Pow((1 / (P1Pa - PvPa)), 0.57);
                // N2 is the turbulent peak frequency, N1 scaled by Vc / Dj; the dialog shows it as
                // FpTurb.
                N2 = N1 * Vc / Dj;
                // The cavitation peak moves with the distance of Xf from FrZ: at Xf = FrZ both
                // ratio factors are 1 and FpCav is 6 * N2.
                FpCav = 6 * N2 * Math.Pow(((1 - Xf) / (1 - FrZ)), 2) * Math.Pow((FrZ / Xf), 2.5);
                // Transmission loss at the ring frequency falls as wall thickness grows relative
                // to the inside diameter.
                TLfr = -10 - Math.Log10((3.9 * Math.Pow(10, 7) * OutletPipeWallThickness_m) / (c2 * Gcom * innerDia)) * 10;

                // For each band the loop shapes the internal level, adds the transmission loss
                // shaped around the ring frequency, subtracts a spread term and accumulates the
                // band energy.
                for (int i = 0; i < FreqCount; i++)
                {
                    // The turbulent shape peaks near N2: at f = N2 it is -8 - 10 log10(1.25) ≈
                    // -8.97 dB, and it falls with f³ above the peak and with 1/f below it.
                    Fm[i] = -8 - 10 * (Math.Log10(0.25 * Math.Pow(Octave_Frequency[i] / N2, 3.0) + (Math.Pow((Octave_Frequency[i] / N2), -1))));
                    HdynoisePlot1[cond, i] = LpiInitial + Fm[i];
                    if (isCavitating)
                    {
                        // The cavitation shape at f = FpCav is -9 - 10 log10(1.25) ≈ -9.97 dB and
                        // falls with f^1.5 on both sides.
                        LpsFr[i] = -9 - 10 * (Math.Log10(0.25 * Math.Pow(Octave_Frequency[i] / FpCav, 1.5) + (Math.Pow((Octave_Frequency[i] / FpCav), -1.5))));
                        // Adds the two spectra as energies weighted by each efficiency's share of
                        // nTurb + nCav, and replaces the turbulent-only value set just above.
                        HdynoisePlot1[cond, i] = LpiInitial + 10 * Math.Log10((nTurb / (nTurb + nCav)) * (Math.Pow(10, (0.1 * Fm[i]))) + (nCav / (nTurb + nCav)) * (Math.Pow(10, (0.1 * LpsFr[i]))));
                    }
                    // Shapes the transmission loss relative to the ring frequency n: at f = n it
                    // is -20 log10(2) ≈ -6.02 dB, and it drops on either side.
                    LpJet[i] = -(20 * Math.Log10(n / Octave_Frequency[i] + Math.Pow(Octave_Frequency[i] / n, 1.5)));
                    HdynoisePlot2[cond, i] = TLfr + LpJet[i];
                    // Subtracts 10 log10((Di + 2tp + 2) / (Di + 2tp)); Di + 2tp = 0.2 gives 10
                    // log10(11) ≈ 10.4 dB.
                    HdynoisePlot3[cond, i] = HdynoisePlot1[cond, i] + HdynoisePlot2[cond, i] - 10 * Math.Log10((innerDia + 2 * tp + 2) / (innerDia + 2 * tp));
                    // Band levels plus their Octave_Lin offset are added as energies, so H below
                    // is one overall level across all 33 bands.
                    HdyDrynoise = HdyDrynoise + Math.Pow(10, (0.1 * (HdynoisePlot3[cond, i] + Octave_Lin[i])));
                }

                // Turns the energy sum back into dB: two bands of 80 dB each give about 83 dB.
                H = 10 * Math.Log10(HdyDrynoise);

                // Adds the table value for this insulation and thickness pair; it is 0 when no row
                // matches.
                double dbaReduction = GetDBAReduction(insulationID, thicknessID);
                H = H + dbaReduction;                                        // Apply the dBA reduction for the pipe insulation.
                // Resets the shared row pointer so the calls below walk the dialog rows from the
                // first one for this condition.
                clmelvoLinVeriables.objclmelvoLinVariables.iRowCount = 0;

                // With no columns yet, the table is rebuilt with Name, Unit and this condition's
                // column. SetValueForNoiseDialog then sees exactly three columns and appends new
                // rows.
                if (clmelvoLinVeriables.objclmelvoLinVariables.dtExcel.Columns.Count == 0)
                {
                    clmelvoLinVeriables.objclmelvoLinVariables.dtExcel = new System.Data.DataTable();
                    clmelvoLinVeriables.objclmelvoLinVariables.dtExcel.Columns.Add("Name");
                    clmelvoLinVeriables.objclmelvoLinVariables.dtExcel.Columns.Add("Unit");
                    clmelvoLinVeriables.objclmelvoLinVariables.dtExcel.Columns.Add(ServiceCondName);
                    // iConditionCount is the column written by the calls below; on this path it is
                    // advanced by one from its shared value rather than looked up by name.
                    clmelvoLinVeriables.objclmelvoLinVariables.iConditionCount = clmelvoLinVeriables.objclmelvoLinVariables.iConditionCount + 1;
                }
                else
                {
                    // iConditionCount is set to the column of this service condition, whether it
                    // was just added or already existed.
                    if (clmelvoLinVeriables.objclmelvoLinVariables.dtExcel.Columns.Contains(ServiceCondName) == false)
                    {
                        // New condition columns hold strings, which matches the text values
                        // SetValueForNoiseDialog stores.
                        clmelvoLinVeriables.objclmelvoLinVariables.dtExcel.Columns.Add(ServiceCondName, typeof(string));
                    }
                    clmelvoLinVeriables.objclmelvoLinVariables.iConditionCount = clmelvoLinVeriables.objclmelvoLinVariables.dtExcel.Columns.IndexOf(ServiceCondName);
                }
                // These calls fix the row order: the first condition appends rows in this order
                // and later conditions write into the same rows by position, so adding or moving a
                // call shifts every later value.
                SetValueForNoiseDialog(clmelvoLinVeriables.objclmelvoLinVariables.iConditionCount, "Inlet Pressure(P1)", "Pa",
                Convert.ToString(objSizingCommon.SignificantDigit(P1Pa)));
                SetValueForNoiseDialog(clmelvoLinVeriables.objclmelvoLinVariables.iConditionCount, "Outlet Pressure(P2)", "Pa",
                Convert.ToString(objSizingCommon.SignificantDigit(P2Pa)));
                SetValueForNoiseDialog(clmelvoLinVeriables.objclmelvoLinVariables.iConditionCount, "Speed of Sound in Pipe(cp)", "Pa",
                Convert.ToString(objSizingCommon.SignificantDigit(5000)));
                SetValueForNoiseDialog(clmelvoLinVeriables.objclmelvoLinVariables.iConditionCount, "Speed of Sound in Liquid(CL)", "m/s",
                Convert.ToString(objSizingCommon.SignificantDigit(c1)));
                SetValueForNoiseDialog(clmelvoLinVeriables.objclmelvoLinVariables.iConditionCount, "Seat Dia(di)", "m",
                Convert.ToString(objSizingCommon.SignificantDigit(SeatRingDiameter)));
                SetValueForNoiseDialog(clmelvoLinVeriables.objclmelvoLinVariables.iConditionCount, "Internal Pipe Dia(Di)", "m",
                Convert.ToString(objSizingCommon.SignificantDigit(innerDia)));
                SetValueForNoiseDialog(clmelvoLinVeriables.objclmelvoLinVariables.iConditionCount, "Pipe Wall Thickness(tp)", "m",
                Convert.ToString(objSizingCommon.SignificantDigit(tp)));
                SetValueForNoiseDialog(clmelvoLinVeriables.objclmelvoLinVariables.iConditionCount, "Ring Frequency(Fr)", "Hz",
                Convert.ToString(objSizingCommon.SignificantDigit(n)));
                SetValueForNoiseDialog(clmelvoLinVeriables.objclmelvoLinVariables.iConditionCount, "Differential Pressure Ratio(XF)", "---",
                Convert.ToString(objSizingCommon.SignificantDigit(Xf)));

                SetValueForNoiseDialog(clmelvoLinVeriables.objclmelvoLinVariables.iConditionCount, "Corrected Differential Pressure Ratio(XFZ)", "---",
                Convert.ToString(objSizingCommon.SignificantDigit(FrZ)));
                SetValueForNoiseDialog(clmelvoLinVeriables.objclmelvoLinVariables.iConditionCount, "Jet Diameter(Dj)", "m",
                Convert.ToString(objSizingCommon.SignificantDigit(Dj)));
                SetValueForNoiseDialog(clmelvoLinVeriables.objclmelvoLinVariables.iConditionCount, "Jet Velocity(Uvc)", "m/s",
                Convert.ToString(objSizingCommon.SignificantDigit(Vc)));
                SetValueForNoiseDialog(clmelvoLinVeriables.objclmelvoLinVariables.iConditionCount, "Mechanical Stream Power(Wm)", "W",
                Convert.ToString(objSizingCommon.SignificantDigit(Wm)));
                SetValueForNoiseDialog(clmelvoLinVeriables.objclmelvoLinVariables.iConditionCount, "Acoustic eff. Factor(nCav)", "---",
                Convert.ToString(objSizingCommon.SignificantDigit(nCav)));
                SetValueForNoiseDialog(clmelvoLinVeriables.objclmelvoLinVariables.iConditionCount, "Acoustic eff. Factor(nTurb)", "---",
                Convert.ToString(objSizingCommon.SignificantDigit(nTurb)));
                SetValueForNoiseDialog(clmelvoLinVeriables.objclmelvoLinVariables.iConditionCount, "Sound Power(Wa)", "W",
                Convert.ToString(objSizingCommon.SignificantDigit(Wa)));
                SetValueForNoiseDialog(clmelvoLinVeriables.objclmelvoLinVariables.iConditionCount, "Transmission Loss at Ring(TLfr)", "db",
                Convert.ToString(objSizingCommon.SignificantDigit(TLfr)));
                SetValueForNoiseDialog(clmelvoLinVeriables.objclmelvoLinVariables.iConditionCount, "Internal Sound Pressure Level(LpiInitial)", "db",
                Convert.ToString(objSizingCommon.SignificantDigit(LpiInitial)));
                SetValueForNoiseDialog(clmelvoLinVeriables.objclmelvoLinVariables.iConditionCount, "Peak Sound Frequency(FpCav)", "Hz",
                Convert.ToString(objSizingCommon.SignificantDigit(FpCav)));
                SetValueForNoiseDialog(clmelvoLinVeriables.objclmelvoLinVariables.iConditionCount, "Peak Sound Frequency(FpTurb)", "Hz",
                 Convert.ToString(objSizingCommon.SignificantDigit(N2)));
                SetValueForNoiseDialog(clmelvoLinVeriables.objclmelvoLinVariables.iConditionCount, "Predicted Noise Level", "db",
                Convert.ToString(objSizingCommon.SignificantDigit(H)));
                #endregion
            }
            catch (Exception ex)
            {
                // Errors are only reported here; the return below then gives whatever H held when
                // the failure happened.
                clsException.catchErr(ex);
            }
            return H;
        }
        /// <summary>
        /// This repeats the noise calculation with mm inputs divided by 1000, then writes the step
        /// values to a new Excel sheet. Liq_M and Liq_Pfluid are passed in but recomputed. On Xf
        /// &gt;= 1 it returns without writing a sheet.
        /// </summary>
        public void Calculate_HydrodynamicNoiseISA_IEC60534_2015_09_Excel(double W_InKgh, double Q_InStandardUnit,
            double Gf, double Liq_M, double Liq_Pfluid, double InletDensity, double OutletDensity, double FL, double PvPa, double P1Pa,
            double P2Pa, double OutletPipeOD_m, double OutletPipeWallThickness_m, double calculatedCv, double ratedCV,
            double ValveDia, double InletPipeDia_m, double OutletPipeDia_m, double insulationID, double thicknessID,
            double SeatRingDia, double Fd, double valveSizeID, double ValveTypeId, string str_ValveLine, string ServiceConditionName,
            int cond) //IEC 60534-8-3       Parameters Measured at 1m Dist, mm Pipe
        {
            double Vc = 0;                                                       // Jet velocity
            double n = 0;                                                        // Ring frequency
            double OuteDia = 0, innerDia = 0, H = 0;                             // H = Noise Value
            double N1, N2, N3;
            double ek = 0.0046;                                                   // ek= 0.0046 -> used for connecting vena contracta to acutal valve size
            double Wm = 0, nTurb = 0, nCav = 0, Wa = 0;                           // Mech power, acoustic efficiency factors, sound power
            double Xf = 0, Dj = 0, FrZ = 0, XFzPrelim = 0, FpTurb = 0, FpCav = 0, TLfr = 0;// Xf = Press Ratio, Dj = JetDiameter
            double Dd = 0, LpiInitial = 0;
            bool isCavitating = false;

            double tp = 0;
            const double Y = 1.17;
            const double c1 = 1498;     //Speed of sound in Liquid
            const double c2 = 343;      //m/s Speed of Sound in Air
            double Gcom = 1.293;        //Density of Air
            // Exported to the sheet as the acoustic power ratio 0.25, which is 10 log10(0.25) ≈ -6
            // dB; the multistage method multiplies Wa by the same value.
            double dbRemoveoption = 0.25;

            #region Variable Alocation

            const int FreqCount = 33;
            double[] Fm = new double[FreqCount];
            double[] LpsFr = new double[FreqCount];
            double[] LpJet = new double[FreqCount];

            double HdyDrynoise = 0;
            double[,] HdynoisePlot1 = new double[10, FreqCount];
            double[,] HdynoisePlot2 = new double[10, FreqCount];
            double[,] HdynoisePlot3 = new double[10, FreqCount];
            #endregion
            double[] Octave_Frequency = { 12.5, 16, 20, 25, 31.5, 40, 50, 63, 80, 100, 125, 160, 200, 250, 315, 400, 500, 630, 800, 1000,1250,
                                            1600, 2000, 2500, 3150, 4000, 5000, 6300, 8000, 10000, 12500, 16000, 20000 };
            double[] Octave_Lin = { -63.4, -56.7, -50.5, -44.7, -39.4, -34.6, -30.2, -26.2,
                                -22.5, -19.1, -16.1, -13.4, -10.9, -8.6, -6.6, -4.8, -3.2, -1.9, -0.8,
                                0, 0.6, 1, 1.2, 1.3, 1.2, 1, 0.5, -0.1, -1.1, -2.5, -4.3, -6.6, -9.3 };
            try
            {
                #region 2.1 Mass or volumetric flow rate
                if (W_InKgh > 0)
                {
                    Liq_M = W_InKgh / 3600;

                }
                else
                {

                    Liq_M = Q_InStandardUnit * Gf * 1000 / 3600;

                }
                #endregion

                Liq_Pfluid = 1000 * Gf;
                OuteDia = OutletPipeOD_m / 1000;
                // Converts the outlet inside diameter from mm to m: OD 114.3 and wall 6.02 give
                // 0.10226 m. The value is replaced a few lines below.
                innerDia = (OutletPipeOD_m - 2 * OutletPipeWallThickness_m) / 1000;
                if (innerDia <= 0)
                {
                    H = -1;
                }
                double ValveDiameter = ValveDia / 1000;
                double SeatRingDiameter = objUnitsConversion.convertLengthToMM(SeatRingDia, "in") / 1000;

                #region 2.5: Hydrodynamic Noise Following IEC60534 - 8 - 3(2000) : Overview of the Calculated Prediction Method

                // From here on innerDia is the inlet pipe diameter in metres. The ring frequency,
                // internal level, transmission loss and spread term all use it, and the sheet row
                // labelled inlet pipe diameter shows it.
                innerDia = (InletPipeDia_m) / 1000;

                // Wall thickness in metres, used in TLfr and in the spread term.
                tp = OutletPipeWallThickness_m / 1000;

                // The ring frequency uses the inner diameter, as in the other two methods.
                n = 5000 / (Math.PI * innerDia);
                N3 = P1Pa - P2Pa;
                if (SeatRingDia == 0)
                {
                    SeatRingDiameter = ValveDiameter;   //Valve seating diameter. (m)
                }

                Xf = N3 / (P1Pa - PvPa);

                if (P1Pa - P2Pa < Math.Pow(FL, 2) * (P1Pa - PvPa))
                {
                    Dd = P1Pa - P2Pa;
                }
                else
                {
                    Dd = (Math.Pow(FL, 2)) * (P1Pa - PvPa);
                }

                XFzPrelim = 0.9 / (Math.Sqrt(1 + 3 * Fd * Math.Sqrt(calculatedCv / (1.17 * FL))));

                FrZ = XFzPrelim * Math.Pow(((6 * Math.Pow(10, 5)) / P1Pa), 0.125);
                Dj = ek * Fd * Math.Sqrt(calculatedCv * FL);
                Vc = (1 / FL) * Math.Sqrt(2 * Dd / Liq_Pfluid);
                Wm = Liq_M * (Math.Pow(Vc, 2) * Math.Pow(FL, 2) / 2);

                // This method uses 0.00002 as the factor, while the dialog method uses 10^-4.6 ≈
                // 2.51e-5, so its level comes out about 1 dB lower for the same inputs.
                nTurb = 0.00002 * (Vc / c1);
                nCav = 0.32 * nTurb * Math.Sqrt((P1Pa - P2Pa) / Dd * (1 / FrZ)) * Math.Pow(Math.E, (5 * FrZ)) * Math.Pow(((1 - FrZ) / (1 - Xf)), 0.5) * Math.Pow((Xf / FrZ), 5) * Math.Pow((Xf - FrZ), 1.5);

                if (N3 < FrZ * (P1Pa - PvPa))
                {
                    Wa = nTurb * Wm;
                }
                else if (N3 >= FrZ * (P1Pa - PvPa) && Xf < 1)
                {
                    isCavitating = true;
                    Wa = (nTurb + nCav) * Wm;
                }
                else
                {
                    H = 0;
                    return;
                }

                LpiInitial = 10 * Math.Log10(3.2 * Math.Pow(10, 9) * Wa * Liq_Pfluid * c1 / (Math.Pow(innerDia, 2)));
                N1 = 0.036 * Math.Pow(FL, 2) * calculatedCv * Math.Pow(Fd, 0.75) / (Y * Math.Pow(FrZ, 1.5) * ValveDiameter * SeatRingDiameter) * Math.Pow((1 / (P1Pa - PvPa)), 0.57);
                N2 = N1 * Vc / Dj;
                FpCav = 6 * N2 * Math.Pow(((1 - Xf) / (1 - FrZ)), 2) * Math.Pow((FrZ / Xf), 2.5);
                // Unlike the dialog method, this uses tp in metres, so the thickness and diameter
                // units in this ratio match.
                TLfr = -10 - Math.Log10((3.9 * Math.Pow(10, 7) * tp) / (c2 * Gcom * innerDia)) * 10;

                for (int i = 0; i < FreqCount; i++)
                {
                    Fm[i] = -8 - 10 * (Math.Log10(0.25 * Math.Pow(Octave_Frequency[i] / N2, 3.0) + (Math.Pow((Octave_Frequency[i] / N2), -1))));
                    HdynoisePlot1[cond, i] = LpiInitial + Fm[i];
                    if (isCavitating)
                    {
                        LpsFr[i] = -9 - 10 * (Math.Log10(0.25 * Math.Pow(Octave_Frequency[i] / FpCav, 1.5) + (Math.Pow((Octave_Frequency[i] / FpCav), -1.5))));
                        HdynoisePlot1[cond, i] = LpiInitial + 10 * Math.Log10((nTurb / (nTurb + nCav)) * (Math.Pow(10, (0.1 * Fm[i]))) + (nCav / (nTurb + nCav)) * (Math.Pow(10, (0.1 * LpsFr[i]))));
                    }
                    LpJet[i] = -(20 * Math.Log10(n / Octave_Frequency[i] + Math.Pow(Octave_Frequency[i] / n, 1.5)));
                    HdynoisePlot2[cond, i] = TLfr + LpJet[i];
                    HdynoisePlot3[cond, i] = HdynoisePlot1[cond, i] + HdynoisePlot2[cond, i] - 10 * Math.Log10((innerDia + 2 * tp + 2) / (innerDia + 2 * tp));
                    HdyDrynoise = HdyDrynoise + Math.Pow(10, (0.1 * (HdynoisePlot3[cond, i] + Octave_Lin[i])));
                }
                H = 10 * Math.Log10(HdyDrynoise);

                double dbaReduction = GetDBAReduction(insulationID, thicknessID);
                H = H + dbaReduction;

                // A fresh wrapper is created on every call; it has to exist before the first
                // ExportData, because both overloads write to its worksheet.
                excel = new clsExcel.clsExcelBase();

                // Excel rows and columns start at 1; each row++ moves the next item one row down,
                // and the heading goes in row 1.
                int row = 1;

                ExportData(row++, "Hydrodynamic Noise Calculation IEC 2015-09");

                // The sheet name becomes ServiceConditionName + "_Noise Calculations_1". Excel
                // rejects names longer than 31 characters, which throws into the catch below and
                // leaves only the heading written.
                excel.worksheet.Name = ServiceConditionName + "_Noise Calculations_" + 1;
                ExportData(row++, "ValveModel:" + str_ValveLine);

                // Each row holds a label in A, an empty formula cell in B and the computed value
                // in C; the per-band spectrum is not exported.
                ExportData(row++, "Mass Flow Rate in kg/h", "", W_InKgh);
                ExportData(row++, "Mass Flow Rate (W_InKgh / 3600): ", "", Liq_M);
                ExportData(row++, "Volumn Flow Rate (Q_InStandardUnit * Gf * 1000 / 3600): ", "", Liq_M);
                ExportData(row++, "Volume Flow Rate in m3/h", "", Q_InStandardUnit);
                ExportData(row++, "Mass Flow Rate/Volume Flow Rate (flow rate in kg/sec)", "", Liq_M);

                ExportData(row++, "Density of the fluid", "", Liq_Pfluid);
                ExportData(row++, "pipe outer diameter in m : ", "", OuteDia);
                ExportData(row++, "inlet pipe outer diameter in m : ", "", innerDia);
                ExportData(row++, "ValveSize in m : ", "", ValveDiameter);
                ExportData(row++, "SeatRing diameter in m:  ", "", SeatRingDiameter);
                ExportData(row++, "OuletPipewall thickness in m :  ", "", tp);
                ExportData(row++, "Calculated ring frequency  ", "", n);
                ExportData(row++, "Seatring dia of valve model : ", "", SeatRingDia);
                ExportData(row++, "differential pressure ratio Xf :  ", "", Xf);
                ExportData(row++, "Inlet Pressure in Pa Used to calculate Hydrodynamic Noise :  ", "", P1Pa);
                ExportData(row++, "Outlet Pressure in Pa Used to calculate Hydrodynamic Noise :  ", "", P2Pa);
                ExportData(row++, "Vapor Pressure in Pa Used to calculate Hydrodynamic Noise :  ", "", PvPa);
                ExportData(row++, "Critical delta P in Pa : ", "", Dd);
                ExportData(row++, "preliminary Characteristic presssure ratio :  ", "", XFzPrelim);
                ExportData(row++, "Characteristic presssure ratio :  ", "", FrZ);

                ExportData(row++, "Jet Diameter :  ", "", Dj);
                ExportData(row++, "Jet Velociyt :  ", "", Vc);
                ExportData(row++, "Get Mechanical Power :  ", "", Wm);
                ExportData(row++, "Acoustic Power ratio :  ", "", dbRemoveoption);

                ExportData(row++, "Acoustic Efficiency for turbulant :  ", "", nTurb);
                ExportData(row++, "Acoustic Efficiency for cavitation :  ", "", nCav);
                ExportData(row++, "Internal Noise :  ", "", Wa);
                ExportData(row++, "The reference minimum transmission loss for f = fr :  ", "", TLfr);
                ExportData(row++, "Internal sound pressure level :  ", "", LpiInitial);
                ExportData(row++, "Peak sound frequency :  ", "", FpCav);
                ExportData(row++, "Transmission loss at ring frequency :  ", "", FpTurb);
                ExportData(row++, "Estimated Sound Level without considering Insulation :  ", "", H);

                #endregion
            }
            catch (Exception ex)
            {
                // The message is appended to the shared ExceptionMessage with a method tag before
                // the exception is handed to catchErr.
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += ex.Message + "  Calculate_HydrodynamicNoise()";
                clsException.catchErr(ex);
            }
        }
        #region "Get the db Reduction Value From dbReduction_c Table For Single Stage Trim"//
        /// <summary>
        /// This function will give the dB value for the noise level of the valve when there is Insulation, Dblined and  multilayer is applied on the OutLetPipe.
        /// How much dB is applied based on these two parameters.. i.e InsulationID and ThicknessID is described in the "dbaReduction_c" Table...
        /// </summary>
        /// <param name="insulationId"></param>
        /// <param name="thicknessId"></param>
        /// <returns>Returns the dBA reduction value from Database table "dbaReduction_c"</returns>
        public double GetDBAReduction(double insulationId, double thicknessId)
        {
            double dbReduction = 0;
            // The ids are joined into the SQL text in their default string form.
            string sSql = "SELECT dbaReduction " +
                          " FROM dbaReduction_c " +
                          " WHERE PipeinsulationId=" + insulationId + " AND thicknessId=" + thicknessId + "";

            // Exceptions from the query or the conversion are not caught here; they reach the
            // calling noise method's catch.
            objDR = objGetGasDataFromDatabase.GetDataReader(sSql, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString);
            // When several rows match, the loop keeps the last row's value; with no match, 0 is
            // returned and the noise level is unchanged.
            if (objDR.HasRows)
            {
                while (objDR.Read())
                {
                    dbReduction = Convert.ToDouble(objDR[0]);
                }
            }
            objDR.Close();
            return dbReduction;
        }
        #endregion
        #endregion
        #region "New IEC60534-8-3:2010 - NOISE CALCULATION METHOD: For MULTISTAGE TRIM"//
        /// <summary>
        /// This Module used to calculate the Hydrodynamic noise for the multi stage trim noise level. 
        /// 1. The number of stages is taken from the cage type.
        /// 2. If the inner pipe diameter is not positive the noise value -1 is returned.
        /// </summary>
        /// <param name="Gf"></param>
        /// <param name="W_InKgh"></param>
        /// <param name="Q_InStandardUnit"></param>
        /// <param name="InletDensity"></param>
        /// <param name="FL"></param>
        /// <param name="PvPa"></param>
        /// <param name="P1Pa"></param>
        /// <param name="P2Pa"></param>
        /// <param name="OutletPipeOD_m"></param>
        /// <param name="OutletPipeWallThickness_m"></param>
        /// <param name="ratedCV"></param>
        /// <param name="ValveDia"></param>
        /// <param name="InletPipeDia_m"></param>
        /// <param name="OutletPipeDia_m"></param>
        /// <param name="insulationID"></param>
        /// <param name="thicknessID"></param>
        /// <param name="SeatRingDia"></param>
        /// <param name="Fd"></param>
        /// <param name="cageTypeID"></param>
        /// <param name="cond"></param>
        /// <returns>Returns the total noise level for multistage trim after adding the db reduction value into it.</returns>

        public double Calculate_HydrodynamicNoiseISAMultiStage_IEC60534_2015_09(double W_InKgh, double Q_InStandardUnit,
          double Gf, double InletDensity, double OutletDensity, double FL, double PvPa, double P1Pa,
           double P2Pa, double InletPipeOD_m, double OutletPipeOD_m, double OutletPipeWallThickness_m, double calculatedCv, double ratedCV,
          double ValveDia, double InletPipeDia_m, double OutletPipeDia_m, double insulationID, double thicknessID, double SeatRingDia,
          double Fd, double cageTypeID, int cond)//IEC 60534-8-3       Parameters Measured at 1m Dist, mm Pipe
        {
            #region Variable Declarations
            double Vc = 0;      //Jet velocity
            double Liq_M = 0, Liq_Pfluid = 0;//Fluid flow rate and fluid density
            double n = 0;       //Ring frequency 
            double OuteDia = 0, innerDia = 0, H = 0;//H = Noise Value
            double N1 = 0, N2 = 0, N3 = 0, K1 = 0, K2 = 0;// N3 = PressureDrop..
            double ek = 0.0046; //ek= 0.0046 -> used for connecting vena contracta to acutal valve size

            double Wm = 0, nTurb = 0, nCav = 0, Wa = 0;//Mech power, acoustic efficiency factors, sound power
            double Xf = 0, Dj = 0, FrZ = 0, FpCav = 0, TLfr = 0, Dd = 0;//Xf = Press Ratio, Dj = JetDiameter
            double TLPeak = 0, TLPeakCav = 0, DeltaTLPeak = 0;
            double LpiInitial = 0;
            bool isCavitating = false;
            double tp = 0;
            const double Y = 1.17;
            const double c1 = 1498;     //Speed of sound in Liquid
            const double c2 = 343;      //m/s Speed of Sound in Air
            double Gcom = 1.293;        //Density of Air
            // Scales Wa in both branches, which lowers LpiInitial by 10 log10(0.25) ≈ 6.02 dB
            // against the unscaled power.
            double dbRemoveoption = 0.25;

            const int FreqCount = 33;
            double[] Fm = new double[FreqCount];
            double[] LpsFr = new double[FreqCount];
            double[] LpJet = new double[FreqCount];
            double HdyDrynoise = 0;
            double[,] HdynoisePlot1 = new double[10, FreqCount];
            double[,] HdynoisePlot2 = new double[10, FreqCount];
            double[,] HdynoisePlot3 = new double[10, FreqCount];

            double[] Octave_Frequency = { 12.5, 16, 20, 25, 31.5, 40, 50, 63, 80, 100, 125, 160, 200, 250, 315, 400, 500, 630, 800, 1000,1250,
                                            1600, 2000, 2500, 3150, 4000, 5000, 6300, 8000, 10000, 12500, 16000, 20000 };
            double[] Octave_Lin = { -63.4, -56.7, -50.5, -44.7, -39.4, -34.6, -30.2, -26.2,
                                -22.5, -19.1, -16.1, -13.4, -10.9, -8.6, -6.6, -4.8, -3.2, -1.9, -0.8,
                                0, 0.6, 1, 1.2, 1.3, 1.2, 1, 0.5, -0.1, -1.1, -2.5, -4.3, -6.6, -9.3 };
            double diaCage1 = 0;
            double FnL = 0;
            // Stage arrays use indices 1 to StagesCount, at most 5. InPressureArr has one more
            // slot, for the inlet that follows the last stage.
            double[] SeatRingArr = new double[6];
            double[] InPressureArr = new double[7];
            double[] OutPressureArr = new double[6];
            int StagesCount = 0;
            double P1Stage1 = 0, P2StageN = 0;
            #endregion
            try
            {
                // The first stage's inlet is the valve inlet. P1Stage1 and P2StageN keep the
                // overall pressures, because P1Pa and P2Pa are reassigned stage by stage below.
                InPressureArr[1] = P1Pa;
                P1Stage1 = P1Pa;
                P2StageN = P2Pa;

                // Cage types 103 to 107 give one to five stages. Any other id leaves StagesCount
                // at 0, so both stage loops run no passes and P1Pa and P2Pa stay as given.
                switch (Convert.ToInt32(cageTypeID))
                {
                    case 103:
                        StagesCount = 1;
                        break;
                    case 104:
                        StagesCount = 2;
                        break;
                    case 105:
                        StagesCount = 3;
                        break;
                    case 106:
                        StagesCount = 4;
                        break;
                    case 107:
                        StagesCount = 5;
                        break;
                }

                // The stage arrays are indexed from 1, so the last stage's outlet is at StagesCount.
                OutPressureArr[StagesCount] = P2Pa;

                FnL = SeatRingArr[1];
                // K2 is the number of equal holes of the multi-hole trim, N0 = 1 / Fd^2 from the
                // caller's Fd, so Fd = 1 / sqrt(N0) keeps that value for Dj and N1.
                K2 = 1 / Math.Pow(Fd, 2);
                Fd = Math.Sqrt(1 / K2);

                // The stage arrays are indexed from 1 and sized for up to 5 stages, so
                // InPressureArr[StagesCount + 1] stays in range for every cage type. Each pass leaves P1Pa at
                // the inlet pressure of the stage just processed, so after the loop P1Pa is that
                // of the last stage.
                for (int i = 2; i <= StagesCount + 1; i++)
                {
                    // Each stage's inlet is the previous inlet minus the overall drop divided by
                    // the square of that stage's seat ratio to FnL.
                    InPressureArr[i] = InPressureArr[i - 1] - (P1Stage1 - P2StageN) / Math.Pow(SeatRingArr[i - 1] / FnL, 2);
                    P1Pa = InPressureArr[i - 1];
                }

                // Each stage's outlet is the next stage's inlet. This overwrites the P2Pa stored
                // at OutPressureArr[StagesCount] and leaves P2Pa at the last stage's outlet, so
                // N3, Dd and Xf below describe the last stage.
                for (int i = 1; i <= StagesCount; i++)
                {
                    OutPressureArr[i] = InPressureArr[i + 1];
                    P2Pa = OutPressureArr[i];
                }

                // Same flow choice as the single-stage methods: a positive mass flow first,
                // otherwise Q times Gf converted to kg/s.
                if (W_InKgh > 0)
                {
                    Liq_M = W_InKgh / 3600;
                }
                else
                {
                    Liq_M = Q_InStandardUnit * Gf * 1000 / 3600;
                }
                Liq_Pfluid = 1000 * Gf;
                OuteDia = OutletPipeOD_m / 1000;
                innerDia = (OutletPipeOD_m - 2 * OutletPipeWallThickness_m) / 1000;

                // A non-positive inside diameter returns -1 here at once, before any logarithm or
                // division uses it.
                if (innerDia <= 0)
                {
                    H = -1;
                    return H;
                }
                double ValveDiameter = ValveDia / 1000;
                double SeatRingDiameter = objUnitsConversion.convertLengthToMM(SeatRingDia, "in") / 1000;
                // Thickness in metres, matching the diameter units in TLfr and the spread term.
                tp = OutletPipeWallThickness_m / 1000;
                n = 5000 / (Math.PI * innerDia);

                N3 = P1Pa - P2Pa;

                if (SeatRingDia == 0)
                {
                    SeatRingDiameter = ValveDiameter;
                }

                if (P1Pa - P2Pa < (Math.Pow(FL, 2)) * (P1Pa - PvPa))
                {
                    Dd = P1Pa - P2Pa;
                }
                else
                {
                    Dd = (Math.Pow(FL, 2)) * (P1Pa - PvPa);
                }

                // Dj uses the Fd recomputed from K2 above.
                Dj = ek * Fd * Math.Sqrt(calculatedCv * FL);
                Xf = N3 / (P1Pa - PvPa);

                diaCage1 = diaCage1 / 1000;
                K1 = 1 / Math.Sqrt(4.5 + 1650 * (K2 * Math.Pow(diaCage1, 2) / FL));

                // FrZ here starts from K1 instead of XFzPrelim. The (6e5 / P1)^0.125 scaling uses
                // the last stage's inlet pressure, not the valve inlet.
                FrZ = K1 * Math.Pow(((6 * Math.Pow(10, 5)) / P1Pa), 0.125); //For Liquids.. 
                Vc = (1 / FL) * Math.Sqrt(2 * Dd / Liq_Pfluid);
                Wm = Liq_M * (Math.Pow(Vc, 2) * Math.Pow(FL, 2) / 2);

                nTurb = 0.00002 * (Vc / c1);
                nCav = 0.32 * nTurb * Math.Sqrt((P1Pa - P2Pa) / Dd * (1 / FrZ)) * Math.Pow(Math.E, (5 * FrZ)) * Math.Pow(((1 - FrZ) / (1 - Xf)), 0.5) * Math.Pow((Xf / FrZ), 5) * Math.Pow((Xf - FrZ), 1.5);
                if (N3 < FrZ * (P1Pa - PvPa))
                {
                    Wa = nTurb * Wm * dbRemoveoption;
                }
                else if (N3 >= FrZ * (P1Pa - PvPa) && Xf < 1)
                {
                    isCavitating = true;
                    Wa = (nTurb + nCav) * Wm * dbRemoveoption;
                }
                else
                {
                    H = 0;
                    return H;
                }

                TLfr = -10 - Math.Log10((3.9 * Math.Pow(10, 7) * tp) / (c2 * Gcom * innerDia)) * 10;
                // Uses the reduced Wa, so this level already includes the 0.25 factor.
                LpiInitial = Math.Log10(3.2 * Math.Pow(10, 9) * Wa * Liq_Pfluid * c1 / Math.Pow(innerDia, 2)) * 10;//Internal noise
                N1 = 0.036 * Math.Pow(FL, 2) * calculatedCv * Math.Pow(Fd, 0.75) / (Y * Math.Pow(FrZ, 1.5) * ValveDiameter * SeatRingDiameter) * Math.Pow((1 / (P1Pa - PvPa)), 0.57);
                N2 = N1 * Vc / Dj;
                FpCav = 6 * N2 * Math.Pow(((1 - Xf) / (1 - FrZ)), 2) * Math.Pow((FrZ / Xf), 2.5);

                DeltaTLPeak = Math.Log10(n / N2 + Math.Pow(N2 / n, 2)) * -20;
                TLPeak = TLfr + DeltaTLPeak;
                TLPeakCav = TLPeak + Math.Log10(250 * (Math.Pow(FpCav, 1.5) / Math.Pow(N2, 2)) * (nCav / (nTurb + nCav))) * 10;

                if (N3 < FrZ * (P1Pa - PvPa))
                {
                    H = LpiInitial + TLPeak - 10 * Math.Log10((innerDia + 2 * tp + 2) / (innerDia + 2 * tp));
                }
                else if (N3 >= FrZ * (P1Pa - PvPa) && Xf < 1)
                {
                    H = LpiInitial + TLPeakCav - 10 * Math.Log10((innerDia + 2 * tp + 2) / (innerDia + 2 * tp));
                }

                // Same band loop as the single-stage methods, driven by last-stage values and the
                // reduced internal level.
                for (int i = 0; i < FreqCount; i++)
                {
                    Fm[i] = -8 - 10 * (Math.Log10(0.25 * Math.Pow(Octave_Frequency[i] / N2, 3) + (Math.Pow((Octave_Frequency[i] / N2), -1))));
                    HdynoisePlot1[cond, i] = LpiInitial + Fm[i];            //Internal noise Plot1 = Init noise + Fm

                    // isCavitating is set in the cavitating range, where the cavitation spectrum
                    // is combined with Fm.
                    if (isCavitating)
                    {
                        LpsFr[i] = -9 - 10 * (Math.Log10(0.25 * Math.Pow(Octave_Frequency[i] / FpCav, 1.5) + (Math.Pow((Octave_Frequency[i] / FpCav), -1.5))));
                        HdynoisePlot1[cond, i] = LpiInitial + 10 * Math.Log10((nTurb / (nTurb + nCav)) * (Math.Pow(10, (0.1 * Fm[i]))) + (nCav / (nTurb + nCav)) * (Math.Pow(10, (0.1 * LpsFr[i]))));
                    }
                    LpJet[i] = -(20 * Math.Log10(n / Octave_Frequency[i] + Math.Pow(Octave_Frequency[i] / n, 1.5)));
                    HdynoisePlot2[cond, i] = TLfr + LpJet[i];
                    HdynoisePlot3[cond, i] = HdynoisePlot1[cond, i] + HdynoisePlot2[cond, i] - 10 * Math.Log10((innerDia + 2 * tp + 2) / (innerDia + 2 * tp));
                    HdyDrynoise = HdyDrynoise + Math.Pow(10, (0.1 * (HdynoisePlot3[cond, i] + Octave_Lin[i])));
                }

                // The returned level is the band energy sum plus the insulation value read just
                // below.
                H = 10 * Math.Log10(HdyDrynoise);
                double dbaReduction = GetDBAReduction(insulationID, thicknessID);
                H = H + dbaReduction;
            }
            catch (Exception ex)
            {
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += ex.Message + "  Calculate_HydrodynamicNoise()";
                clsException.catchErr(ex);
            }
            return H;
        }
        #endregion

        #region "Get the multistage noise parameters from the sizing database"
        /// <summary>
        /// Reads multistage trim noise parameters into the ref arguments for one valve size, rating
        /// class, trim size, cage type, trim characteristic and fluid type. A -1 in the rating,
        /// trim size, cage or characteristic column matches any value, so several rows can match.
        /// Failures are written to the console, appended to ExceptionMessage and reported, and any
        /// values set before the failure are kept.
        /// </summary>
        public void getDSeriesMultiStageNoiseParameter(double ValveSizeId, double RatingClassId, double TrimSizeId, double FluidTypeId,
            double cageTypeID, double trimCharID, ref double[] C_Stage, ref double HoleDiameter, ref double N0, ref double InnerHoleDia,
            ref double An, ref double A, ref double Iw)
        {
            try
            {
                // Fluid types 3 and 5 are looked up as 2 and 1, so rows for those ids serve both.
                if (FluidTypeId == 3) FluidTypeId = 2;
                if (FluidTypeId == 5) FluidTypeId = 1;
                // C_Stage, HoleDiameter and N0 are reset, so they read 0 when no row matches,
                // while InnerHoleDia, An, A and Iw keep the caller's values. Only indices 1 to 3
                // of C_Stage are filled.
                C_Stage = new double[5];
                HoleDiameter = 0;
                N0 = 0;
                string sSql = "SELECT C, C1, InnerHoleDia_mm, N, C2, OuteHoleDia_mm, N0,InnerHoleDia_mm, An, A, Iw, Fd " +
                                  "FROM DSeriesMultiStageNoiseParams_C " +
                                      " WHERE ValveSizeId = " + ValveSizeId +
                                  " AND (RatingClassId = " + RatingClassId + " OR RatingClassId = -1)" +
                                  " AND (trimsizeId = " + TrimSizeId + " OR trimsizeId = -1) " +
                                  " AND (cageTypeID = " + cageTypeID + " OR cageTypeID = -1) " +
                                  " AND (trimCharID = " + trimCharID + " OR trimCharID = -1) " +
                                  " AND Fluidtypeid = " + FluidTypeId;
                objDR = objGetGasDataFromDatabase.GetDataReader(sSql, clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString);
                if (objDR.HasRows)
                {
                    // With several matching rows, each non-empty column overwrites the value from
                    // the earlier row, so the last row read wins for each field and fields can
                    // come from different rows.
                    while (objDR.Read())
                    {
                        // A column whose text is empty, as a database null gives, is skipped and
                        // the previous value stays.
                        if (objDR["C"].ToString() != string.Empty)
                        {
                            C_Stage[1] = Convert.ToDouble(objDR["C"].ToString());
                        }
                        if (objDR["C1"].ToString() != string.Empty)
                        {
                            C_Stage[2] = Convert.ToDouble(objDR["C1"].ToString());
                        }
                        if (objDR["C2"].ToString() != string.Empty)
                        {
                            C_Stage[3] = Convert.ToDouble(objDR["C2"].ToString());
                        }
                        if (objDR["N0"].ToString() != string.Empty)
                        {
                            N0 = Convert.ToDouble(objDR["N0"].ToString());
                        }
                        if (objDR["OuteHoleDia_mm"].ToString() != string.Empty)
                        {
                            HoleDiameter = Convert.ToDouble(objDR["OuteHoleDia_mm"].ToString());
                        }
                        if (objDR["An"].ToString() != string.Empty)
                        {
                            An = Convert.ToDouble(objDR["An"].ToString());
                        }
                        if (objDR["A"].ToString() != string.Empty)
                        {
                            A = Convert.ToDouble(objDR["A"].ToString());
                        }
                        if (objDR["Iw"].ToString() != string.Empty)
                        {
                            Iw = Convert.ToDouble(objDR["Iw"].ToString());
                        }
                        if (objDR["InnerHoleDia_mm"].ToString() != string.Empty)
                            InnerHoleDia = Convert.ToDouble(objDR["InnerHoleDia_mm"].ToString());
                    }
                }
                objDR.Close();
            }
            catch (Exception Ex)
            {
                Console.Write(Ex.ToString());
                // Closes the reader only if the failure happened while it was open.
                if (objDR != null && !objDR.IsClosed)
                {
                    objDR.Close();
                }
                clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage += Ex.Message + "  getDSeriesMultiStageNoiseParameter()";
                clsException.catchErr(Ex);
            }

        }

        #endregion

        #region "For Noise Dialog"//
   
        /// <summary>
        /// Writes one named value into column i of the shared dtExcel. With exactly three columns
        /// it appends a new row holding name, unit and value, and keeps iRowCount at 0. With more
        /// columns it writes only the value into the row at iRowCount and moves iRowCount on, so
        /// later conditions depend on the rows already being there in the same order.
        /// </summary>
        private void SetValueForNoiseDialog(int i, string sName, string sUom, string sValue)
        {
            DataRow dr = clmelvoLinVeriables.objclmelvoLinVariables.dtExcel.NewRow();

            if (clmelvoLinVeriables.objclmelvoLinVariables.dtExcel.Columns.Count == 3)
            {
                // The row is added before its fields are set; since the same DataRow object is
                // filled, the table row gets the values.
                clmelvoLinVeriables.objclmelvoLinVariables.dtExcel.Rows.Add(dr);
                dr[0] = sName;
                dr[1] = sUom;
                dr[i] = sValue;
                clmelvoLinVeriables.objclmelvoLinVariables.iRowCount = 0;
            }
            else
            {
                // iRowCount must stay below Rows.Count; a condition with more values than existing
                // rows makes the indexer throw, and the calling method's catch handles it.
                clmelvoLinVeriables.objclmelvoLinVariables.dtExcel.Rows[clmelvoLinVeriables.objclmelvoLinVariables.iRowCount][i] = sValue;
                clmelvoLinVeriables.objclmelvoLinVariables.dtExcel.Rows[clmelvoLinVeriables.objclmelvoLinVariables.iRowCount][i] = sValue;

                clmelvoLinVeriables.objclmelvoLinVariables.iRowCount = clmelvoLinVeriables.objclmelvoLinVariables.iRowCount + 1;
            }
        }

        #endregion

        #region "Export to Excel after Certain Calculation..."//

        /// <summary>
        /// Writes the label, formula text and value into columns A, B and C of row iRowIndex. Any
        /// error, including excel still being null, is swallowed so the export goes on with the
        /// next row.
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
        /// Writes a heading into column A and merges A:B of that row with a border and a DarkKhaki
        /// fill. Errors are swallowed as in the other overload.
        /// </summary>
        public void ExportData(int iRowIndex, string Heading)
        {
            try
            {
                excel.worksheet.Cells[iRowIndex, 1] = Heading;
                Microsoft.Office.Interop.Excel.Range oRange = null;
                oRange = excel.worksheet.get_Range("A" + iRowIndex, "B" + iRowIndex);
                // Border colour 0 is black as an OLE RGB value; ColorTranslator.ToOle below gives
                // the fill in the same format.
                oRange.Borders.Color = 0;
                oRange.MergeCells = true;
                oRange.Interior.Color = ColorTranslator.ToOle(Color.DarkKhaki);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {

            }
        }

        #endregion
    }
}
