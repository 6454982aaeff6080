using System;
using System.Data.OleDb;
using melvoLin;

namespace SSizing
{
    /// <summary>
    /// A stateless set of unit conversions plus two valve-size lookups. Only the lookups use the
    /// connection fields, and the command and adapter are shared by every call on one instance.
    /// </summary>
    public class clsUnitsConversion
    {
        #region PrivateMembers

        /// <summary>
        /// Static, so one value is shared by every instance.
        /// </summary>
        public static String str_DbPath = String.Empty;
        
        private OleDbConnection objCon;
        private OleDbCommand objCmd = new OleDbCommand();
        private OleDbDataAdapter objDA = new OleDbDataAdapter();
        public String UOM_LBFT3 = String.Empty;//UOM - LBFT
        public String UOM_KGM3 = String.Empty;//UOM - KGM
        public String UOM_KGPDM3 = String.Empty;//UOM KGM
        public String UOM_LBPIN3 = String.Empty; //UOM LBM

        #endregion

        #region ClassConstructor
        public clsUnitsConversion()
        {
        }

        #endregion

        #region PrivateMethods

        #region RetriveData
        /// <summary>
        /// Runs a text query against the connection string held in the global settings object and
        /// returns whatever it fills. Any exception is passed to clsException.catchErr and not
        /// rethrown, so a failed query returns an empty or partly filled DataSet instead of
        /// throwing. Callers must check Tables.Count and Rows.Count before reading.
        /// </summary>
        public System.Data.DataSet RetriveData(string str_Query)
        {
            // A new connection is created on every call, but the command and adapter fields are
            // reused across calls. Any parameters already on objCmd are sent with this query. The
            // parameter overload below relies on that.
            objCon = new OleDbConnection(clmelvoLinVeriables.objclmelvoLinVariables.sInputConnString);
            System.Data.DataSet ds = new System.Data.DataSet();
            try
            {
                objCon.Open();
                objCmd.Connection = objCon;
                objCmd.CommandType = System.Data.CommandType.Text;
                objCmd.CommandText = str_Query;      //passes the query
                objDA.SelectCommand = objCmd;
                // The DataSet is new at this point, so this Clear has no effect on the result.
                // Fill adds a table only when the query succeeds.
                ds.Clear();
                objDA.Fill(ds);
                objCon.Close();
            }
            catch (Exception ex)
            {
                clsException.catchErr(ex);
            }
            finally
            {
                // Close runs here even after the Close in the try block. OleDbConnection.Close can
                // be called more than once, and this one also covers the path where Open or Fill
                // threw.
                objCon.Close();
            }
            return ds;
        }

        /// <summary>
        /// OleDb binds "?" placeholders by position, not by name, so the query must contain exactly
        /// one "?" for this single value. Parameters are cleared before the call so earlier values
        /// are not sent too. They are cleared again in finally so the next parameterless call does
        /// not carry this value.
        /// </summary>
        private System.Data.DataSet RetriveData(string str_Query, double dbl_Param)
        {
            // The shared command is reused, so clearing here keeps a parameter left over from an
            // earlier call from shifting the positional binding.
            objCmd.Parameters.Clear();
            objCmd.Parameters.AddWithValue("?", dbl_Param);
            try
            {
                return RetriveData(str_Query);
            }
            finally
            {
                // This clear runs even when the inner call throws. Without it, the next plain
                // RetriveData call would send an unexpected parameter.
                objCmd.Parameters.Clear();
            }
        }
        #endregion RetreiveData

        public double convertDensityFromKg3H(double densityKgM3, string densityUM)
        {
            double result = 0;
            // Matching is exact and case-sensitive, and both the ASCII "3" and the superscript "³"
            // spellings are accepted. An unlisted unit returns 0, not the input value.
            switch (densityUM)
            {
                case "kg/m3":
                case "kg/m³":
                    result = densityKgM3; break;
                case "lb/ft³":
                case "lb/ft3":
                case "lbs/ft3":
                    // 1 lb/ft³ = 16.0185 kg/m³. For example, 1000 kg/m³ / 16.0185 ≈ 62.43 lb/ft³.
                    result = (densityKgM3 / 16.0185); break;
            }
            return result;
        }

        /// <summary>
        /// Using Cv/Kv Conversion coefficients from ANSI ISA-75.01-2012
        /// </summary>
        public double convertCvToKv(double Cv, string str_Kv)
        {
            double d_ret = 0;
            // ToUpper makes the unit match case-insensitive. A null unit string throws
            // NullReferenceException, because this method has no try block. Any unit other than Kv
            // or Cv returns 0.
            switch (str_Kv.ToUpper())
            {
                // Kv = 0.865 × Cv. For example, Cv 100 gives Kv 86.5.
                case "KV": d_ret = Cv * 0.865; break;
                case "CV": d_ret = Cv; break;
            }
            return d_ret;
        }

        /// <summary>
        /// option to convert from centipoise 
        /// </summary>
        /// <param name="viscosity">centipoise value to convert from</param>
        public double convertViscosityFromCentipoise(double viscosity, string viscosityUM, double Gf)
        {
            double res = 0;
            // ToLower makes the match case-insensitive. A null unit throws. Any unlisted unit
            // falls to default and returns the centipoise value unchanged, so unknown units pass
            // through instead of becoming 0.
            switch (viscosityUM.ToLower())
            {
                // Gf divides here, so Gf = 0 gives infinity or NaN in double arithmetic, not an
                // exception. For example, 10 cP with Gf 0.8 gives 12.5.
                case "centistokes": res = (viscosity / Gf); break;
                case "ssu": res = (viscosity * 4.63 / Gf); break;//SSU = 4.63 x Centipoise / density
                case "m2/s": res = (viscosity * Math.Pow(10, -6) / Gf); break;//m2/s = Centipoise x 10-6 / density
                default: res = viscosity; break;//differenct units from other applications.
            }
            return res;
        }

        /// <summary>
        /// This is the inverse of convertViscosityFromCentipoise and uses the same factors, so a
        /// round trip through both returns the original value for the listed units.
        /// </summary>
        public double convertViscosityToCentipoise(double viscosity, string viscosityUM, double Gf)
        {
            double res = 0;
            switch (viscosityUM.ToLower())
            {
                // For example, 12.5 centistokes with Gf 0.8 gives 10 cP.
                case "centistokes": res = (viscosity * Gf); break;
                case "ssu": res = (viscosity * Gf / 4.63); break;//SSU = 4.63 x Centipoise / density
                case "m2/s": res = (viscosity * Math.Pow(10, 6) * Gf); break;//m2/s = Centipoise x 10-6 / density
                default: res = viscosity; break;//differenct units from other applications.
            }
            return res;
        }

        public double convertDensityToKg3H(double densityIN, string densityUM)
        {
            double result = 0;
            // Unlike the viscosity converters, there is no default branch. An unknown unit returns
            // 0.
            switch (densityUM)
            {
                case "kg/m3":
                case "kg/m³":
                    result = densityIN;
                    break;
                case "lb/ft3":
                case "lbs/ft3":
                case "lb/ft³":
                    // For example, 62.43 lb/ft³ × 16.0185 ≈ 1000 kg/m³.
                    result = densityIN * 16.0185;
                    break;
            }
            return result;
        }

        /// <summary>
        /// This function converts the flow rate in metric (kg/h) to the given unit.
        /// </summary>
        /// <param name="flowKgh">Flow rate value in kg/h</param>
        /// <param name="flowUM">Flow rate unit of measurement eg. kg/s, lb/h, bbl/d etc. </param>
        /// <param name="inletDensityKgM3">Inlet dencity of the fluid in kg/m3</param>
        /// <returns>flow rate in the given unit</returns>
        public double convertFlowRateFromKgh(double flowKgh, string flowUM, double inletDensityKgM3)
        {
            double flowRate = 0.0;
            // The unit match is exact and case-sensitive. An unlisted unit returns 0. Volumetric
            // units divide by density, so a zero density gives infinity rather than an exception.
            // Mass units ignore density.
            switch (flowUM)
            {
                case "m3/s":
                    // Volume = mass / density. For example, 3600 kg/h at 1000 kg/m³ is 3.6 m³/h,
                    // which is 0.001 m³/s.
                    flowRate = flowKgh / (inletDensityKgM3 * 3600);
                    break;
                case "m3/h":
                case "m3/hr":
                    flowRate = flowKgh / inletDensityKgM3;
                    break;
                case "cm3/h":
                case "cm3/hr":
                    flowRate = flowKgh * Math.Pow(10, 6) / inletDensityKgM3;
                    break;
                case "m3/min":
                    flowRate = flowKgh / (inletDensityKgM3 * 60);
                    break;
                case "L/s":
                case "l/s":
                    // The factor 1000 is litres per m³. For example, 3600 kg/h at 1000 kg/m³ gives
                    // 1 l/s.
                    flowRate = 1000 * flowKgh / (inletDensityKgM3 * 3600);
                    break;
                case "L/min":
                case "l/min":
                case "l/m":
                    flowRate = 1000 * flowKgh / (inletDensityKgM3 * 60);
                    break;
                case "L/h":
                case "l/h":
                case "liter/hr":
                case "l/hr":
                    flowRate = 1000 * flowKgh / inletDensityKgM3;
                    break;
                case "ft3/min":
                case "scfm":
                    // 35.3147 ft³ per m³. The standard-volume names scfm and scfh are handled here
                    // as plain volume at the given density, with no pressure or temperature
                    // correction.
                    flowRate = 35.3147 * flowKgh / (inletDensityKgM3 * 60);
                    break;
                case "ft3/hr":
                case "ft³/hr":
                case "scfh":
                    flowRate = 35.3147 * flowKgh / inletDensityKgM3;
                    break;
                case "MM scfd":
                case "MMscfd":
                    // 847.5528 is 35.3147 × 24, which turns a per-hour ft³ figure into a per-day
                    // one. Dividing by 10^6 gives millions.
                    flowRate = 847.5528 * flowKgh / (inletDensityKgM3 * Math.Pow(10, 6));
                    break;
                case "scfd":
                    // Dividing density by 24 is the same as multiplying the hourly ft³ figure by
                    // 24, which gives ft³ per day.
                    flowRate = ((35.3147 * flowKgh) / (inletDensityKgM3 / 24));
                    break;
                case "gpm":
                    // 264.172 US gallons per m³, with division by 60 for per-minute. For example,
                    // 3600 kg/h at 1000 kg/m³ gives about 15.85 gpm.
                    flowRate = (264.172 * flowKgh / (inletDensityKgM3 * 60));
                    break;
                case "kg/s":
                    flowRate = flowKgh / 3600;
                    break;
                case "kg/h":
                case "kg/hr":
                    flowRate = flowKgh;
                    break;
                case "lb/h":
                case "lbs/h":
                case "lb/hr":
                    // 2.20462 lb per kg. For example, 1000 kg/h gives 2204.62 lb/h.
                    flowRate = flowKgh * 2.20462;
                    break;
                case "t/h":
                    flowRate = (flowKgh / 1000);
                    break;
                case "t/d":
                    flowRate = (24 * flowKgh) / 1000;
                    break;
                case "bbl/h":
                    // 42 US gallons per barrel. For example, 1 m³/h is 264.172 / 42 ≈ 6.29 bbl/h.
                    flowRate = (264.172 * flowKgh) / (inletDensityKgM3 * 42);
                    break;
                case "bbl/d":
                    flowRate = (264.172 * 24 * flowKgh) / (inletDensityKgM3 * 42);
                    break;
                case "bbl/d(uk)":
                    // Same as bbl/d but with 43.2342 gallons per barrel in place of 42.
                    flowRate = (264.172 * 24 * flowKgh) / (inletDensityKgM3 * 43.2342);
                    break;
            }
            return flowRate;
        }

        /// <summary>
        /// To convert gas flowrate from to kg/h
        /// </summary>
        /// <param name="flowIn">flow value which needs to be converted input</param>
        /// <param name="flowUM">flow rate unit of measurement eg. kg/s, lb/h, bbl/d etc. </param>
        /// <param name="inletDensityKgM3">Inlet dencity of the fluid in kg/m3</param> 
        /// <param name="dbl_T1">Inlet T in deg K - returns Nm3</param>
        /// <param name="dbl_P1">Inlet P in bar a - returns Nm3</param>
        /// <param name="dbl_Z">return Actual m3</param>
        public double convertGasFlowRateToKgh(double flowIn, string flowUM, double inletDensityKgM3,
                                                        double dbl_T1,    //inlet temperature deg K - returns Nm3
                                                        double dbl_P1,    //inlet pressure bar - returns Nm3
                                                        double dbl_Z
                                                        )
        {
            double flowRate = 0.0;
            // Mass flow is built from density, Z and, for standard and normal units, the ratio of
            // inlet T and P to the reference state. An unlisted unit returns 0. dbl_P1 and dbl_T1
            // appear only in the standard and normal cases.
            switch (flowUM)
            {
                case "m3/h":
                case "m3/hr":
                    // Actual volume × density × Z. With Z = 1, 10 m³/h at 5 kg/m³ gives 50 kg/h.
                    flowRate = inletDensityKgM3 * dbl_Z * flowIn;
                    break;
                case "cm3/h":
                    flowRate = inletDensityKgM3 * dbl_Z * flowIn * Math.Pow(10, 6);
                    break;
                case "Nm3/h":
                case "Nm3/hr":
                    // The inlet density is scaled to 273.15 K and 1.01325 bar by the factor (T1 /
                    // 273.15) × (1.01325 / P1). For example, at T1 = 546.3 K and P1 = 1.01325 bar,
                    // the factor is 2, so 100 Nm³/h at 1 kg/m³ with Z = 1 gives 200 kg/h.
                    flowRate = (flowIn * (dbl_T1 * 1.01325 * inletDensityKgM3 * dbl_Z)) / (dbl_P1 * 273.15);
                    break;
                case "sm3/h":
                    // Same form as Nm³/h, with a reference temperature of 288.75 K.
                    flowRate = (flowIn * (dbl_T1 * 1.01325 * inletDensityKgM3 * dbl_Z)) / (dbl_P1 * 288.75);
                    break;
                case "scfm":
                    // The reference here is 288.71 K with the factor 1.0156 on pressure. Dividing
                    // by 35.3147 converts ft³ to m³, and multiplying by 60 converts per minute to
                    // per hour.
                    flowRate = (flowIn * (dbl_T1 * 1.0156 * inletDensityKgM3 * 60 * dbl_Z)) / (dbl_P1 * 288.71 * 35.3147);
                    break;
                case "scfh":
                    flowRate = (flowIn * (dbl_T1 * 1.0156 * inletDensityKgM3 * dbl_Z)) / (dbl_P1 * 288.71 * 35.3147);
                    break;
                case "MM scfd":
                case "MMscfd":
                    // Multiplying by 10^6 turns millions into ft³, and dividing by 24 turns per
                    // day into per hour.
                    flowRate = (flowIn * (dbl_T1 * 1.0156 * inletDensityKgM3 * 1000000 * dbl_Z)) / (dbl_P1 * 288.71 * 35.3147 * 24);
                    break;
                case "scfd":
                    // Dividing density by 24 converts the daily scf figure to an hourly mass.
                    flowRate = (flowIn * (dbl_T1 * 1.0156 * (inletDensityKgM3 / 24) * dbl_Z)) / (dbl_P1 * 288.71 * 35.3147);
                    break;
                case "kg/s":
                    flowRate = flowIn * 3600;
                    break;
                case "kg/h":
                    flowRate = flowIn;
                    break;
                case "lb/h":
                case "lbs/h":
                    // lb to kg. For example, 2204.62 lb/h gives 1000 kg/h.
                    flowRate = flowIn / 2.20462;
                    break;
                case "t/h":
                    flowRate = flowIn * 1000;
                    break;
                case "t/d":
                    flowRate = flowIn * 1000 / 24;
                    break;
                case "acfh":
                    // Actual ft³ are converted to m³ by dividing by 35.3147, then multiplied by
                    // density and Z.
                    flowRate = flowIn * inletDensityKgM3 * dbl_Z / 35.3147;
                    break;
                case "acfm":
                    // The extra factor 60 converts per minute to per hour.
                    flowRate = flowIn * inletDensityKgM3 * dbl_Z * 60 / 35.3147;
                    break;
            }
            return flowRate;
        }

        /// <summary>
        /// Inverse of convertGasFlowRateToKgh: each case divides by the same factor the forward
        /// method multiplies by. A value taken there and back returns to the start for the shared
        /// units. acfh and acfm are reached here through their own cases. An unlisted unit returns
        /// 0.
        /// </summary>
        public double convertGasFlowRateFromKgh(double flowKgh, string flowUM, double inletDensityKgM3,
                                double dbl_T1,    //inlet T in deg K - returns Nm3
                                double dbl_P1,    //inlet P in bar a - returns Nm3
                                double dbl_Z
            )
        {
            double flowRate = 0.0;
            switch (flowUM)
            {
                case "m3/h":
                case "m3/hr":
                    flowRate = flowKgh / (inletDensityKgM3 * dbl_Z);
                    break;
                case "cm3/h":
                case "cm3/hr":
                    flowRate = flowKgh * Math.Pow(10, 6) / (inletDensityKgM3 * dbl_Z);
                    break;
                case "acfh":
                    flowRate = flowKgh * 35.3147 / (inletDensityKgM3 * dbl_Z);
                    break;
                case "acfm":
                    flowRate = flowKgh * 35.3147 / (inletDensityKgM3 * 60 * dbl_Z);
                    break;
                case "scfm":
                    // Inverse of the scfm case in convertGasFlowRateToKgh. Zero T1, density or Z
                    // in the denominator gives infinity, not an exception.
                    flowRate = flowKgh * (dbl_P1 * 288.71 * 35.3147) / (dbl_T1 * 1.0156 * inletDensityKgM3 * 60 * dbl_Z);
                    break;
                case "scfh":
                    flowRate = flowKgh * (dbl_P1 * 288.71 * 35.3147) / (dbl_T1 * 1.0156 * inletDensityKgM3 * dbl_Z);
                    break;
                case "MM scfd":
                case "MMscfd":
                    flowRate = (flowKgh * dbl_P1 * 288.71 * 35.3147 * 24) / (dbl_T1 * 1.0156 * inletDensityKgM3 * 1000000 * dbl_Z);
                    break;
                case "scfd":
                    flowRate = flowKgh * (dbl_P1 * 288.71 * 35.3147) / (dbl_T1 * 1.0156 * (inletDensityKgM3 / 24) * dbl_Z);
                    break;
                case "Nm3/h":
                case "Nm3/hr":
                    // Inverse of the Nm³/h forward case. With T1 = 546.3 K, P1 = 1.01325 bar, Z =
                    // 1 and density 1, 200 kg/h gives 100 Nm³/h.
                    flowRate = (flowKgh * dbl_P1 * 273.15) / (dbl_T1 * 1.01325 * inletDensityKgM3 * dbl_Z);
                    break;
                case "sm3/h":
                    flowRate = (flowKgh * dbl_P1 * 288.75) / (dbl_T1 * 1.01325 * inletDensityKgM3 * dbl_Z);
                    break;
                case "kg/s":
                    flowRate = flowKgh / 3600;
                    break;
                case "kg/h":
                    flowRate = flowKgh;
                    break;
                case "lb/h":
                case "lbs/h":
                    flowRate = flowKgh * 2.20462;
                    break;
                case "t/h":
                    flowRate = flowKgh / 1000;
                    break;
                case "t/d":
                    flowRate = (24 * flowKgh) / 1000;
                    break;
            }
            return flowRate;
        }

        /// <summary>
        /// The base here is kg/s, so each factor folds in 3600 or 60. 2118.882 = 35.3147 × 60,
        /// 127132.92 = 35.3147 × 3600, 15850.32 = 264.172 × 60, 951019.2 = 264.172 × 3600,
        /// 22824460.8 = 951019.2 × 24, and 3051190.08 = 847.5528 × 3600. An unlisted unit returns
        /// 0.
        /// </summary>
        public double convertFlowRateFromKgs(double flowKgs, string flowUM, double inletDensityKgM3)
        {
            double flowRate = 0.0;
            switch (flowUM)
            {
                case "m3/s": flowRate = flowKgs / inletDensityKgM3; break;
                case "m3/h":
                case "m3/hr": flowRate = (3600 * flowKgs) / inletDensityKgM3; break;
                case "cm3/h": flowRate = 3600 * flowKgs * Math.Pow(10, 6) / inletDensityKgM3; break;
                case "m3/min": flowRate = (60 * flowKgs) / inletDensityKgM3; break;
                case "L/s":
                case "l/s": flowRate = (1000 * flowKgs) / inletDensityKgM3; break;
                case "L/min":
                case "l/min":
                // 60000 = 1000 litres per m³ × 60 seconds. For example, 1 kg/s at 1000 kg/m³ gives
                // 60 l/min.
                case "l/m": flowRate = (60000 * flowKgs) / inletDensityKgM3; break;
                case "L/h":
                case "l/h":
                case "l/hr": flowRate = (3600000 * flowKgs) / inletDensityKgM3; break;
                case "ft3/min":
                case "scfm": flowRate = (2118.882 * flowKgs) / inletDensityKgM3; break;
                case "ft3/hr":
                case "scfh": flowRate = (127132.92 * flowKgs) / inletDensityKgM3; break;
                case "MM scfd":
                case "MMscfd": flowRate = (3051190.08 * flowKgs) / (inletDensityKgM3 * Math.Pow(10, 6)); break;
                case "scfd": flowRate = 127132.92 * flowKgs * 24 / inletDensityKgM3; break;
                case "gpm": flowRate = (15850.32 * flowKgs) / inletDensityKgM3; break;
                case "kg/s": flowRate = flowKgs; break;
                case "kg/h": flowRate = (flowKgs * 3600); break;
                case "lb/h":
                // 2.20462 × 3600 gives lb/h from kg/s. For example, 1 kg/s gives about 7936.6
                // lb/h.
                case "lbs/h": flowRate = (flowKgs * 2.20462 * 3600); break; //LB/h
                case "t/h": flowRate = 3600 * flowKgs / 1000; break;
                // 86400 seconds per day. For example, 1 kg/s gives 86.4 t/d.
                case "t/d": flowRate = (86400 * flowKgs) / 1000; break;
                case "bbl/h": flowRate = (951019.2 * flowKgs) / (inletDensityKgM3 * 42); break;
                case "bbl/d": flowRate = (22824460.8 * flowKgs) / (inletDensityKgM3 * 42); break;
                case "bbl/d(uk)": flowRate = (22824460.8 * flowKgs) / (inletDensityKgM3 * 43.2342); break;
            }
            return flowRate;
        }

        /// <summary>
        /// Inverse of convertFlowRateFromKgs, using the same combined constants as divisors. An
        /// unlisted unit returns 0.
        /// </summary>
        public double convertFlowRateToKgs(double flowIn, string flowUM, double inletDensityKgM3)
        {
            double flowRate = 0.0;
            switch (flowUM)
            {
                case "m3/s": flowRate = inletDensityKgM3 * flowIn; break;
                case "m3/h":
                case "m3/hr": flowRate = inletDensityKgM3 * flowIn / 3600; break;
                case "cm3/h": flowRate = inletDensityKgM3 * flowIn / Math.Pow(10, 6) / 3600; break;
                case "m3/min": flowRate = inletDensityKgM3 * flowIn / 60; break;
                case "L/s":
                case "l/s": flowRate = inletDensityKgM3 * flowIn / 1000; break;
                case "L/min":
                case "l/min":
                case "l/m": flowRate = inletDensityKgM3 * flowIn / 60000; break;
                case "L/h":
                case "l/h":
                case "l/hr": flowRate = inletDensityKgM3 * flowIn / 3600000; break;
                case "ft3/min":
                case "scfm": flowRate = inletDensityKgM3 * flowIn / 2118.882; break;
                case "ft3/hr":
                case "scfh": flowRate = inletDensityKgM3 * flowIn / 127132.92; break;
                case "MM scfd":
                case "MMscfd": flowRate = inletDensityKgM3 * flowIn * Math.Pow(10, 6) / 3051190.08; break;
                case "scfd": flowRate = inletDensityKgM3 * flowIn / 127132.92 / 24; break;
                case "gpm": flowRate = inletDensityKgM3 * flowIn / 15850.32; break;
                case "kg/s": flowRate = flowIn; break;
                case "kg/h": flowRate = (flowIn / 3600); break;
                case "lb/h":
                // 7936.632 = 2.20462 × 3600, the lb/h equivalent of 1 kg/s.
                case "lbs/h": flowRate = (flowIn / 7936.632); break; //LB/h
                case "t/h": flowRate = flowIn * 1000 / 3600; break;
                case "t/d": flowRate = (flowIn * 1000) / 86400; break;
                case "bbl/h": flowRate = (inletDensityKgM3 * flowIn * 42 / 951019.2); break;
                case "bbl/d": flowRate = (inletDensityKgM3 * flowIn * 42 / 22824460.8); break;
                case "bbl/d(uk)": flowRate = (inletDensityKgM3 * flowIn * 43.2342 / 22824460.8); break;
            }
            return flowRate;
        }

        /// <summary>
        /// Metres to the given length unit. An unlisted unit returns 0. 1 ft = 304.8 mm and 1 in =
        /// 25.4 mm.
        /// </summary>
        public double convertLengthFromM(double lengthM, string lengthUM)
        {
            double lengthIn = 0.0;
            switch (lengthUM)
            {
                case "mm": lengthIn = lengthM * 1000; break;
                case "cm": lengthIn = lengthM * 100; break;
                case "m": lengthIn = lengthM; break;
                case "ft": lengthIn = lengthM * 1000 / 304.8; break;
                case "in": lengthIn = lengthM * 1000 / 25.4; break;
            }
            return lengthIn;
        }
        /// <summary>
        /// Millimetres to the given unit. This uses the same unit names and factors as
        /// convertLengthFromM.
        /// </summary>
        public double convertLengthFromMM(double lengthMM, string lengthUM)
        {
            double lengthIn = 0.0;
            switch (lengthUM)
            {
                case "mm": lengthIn = lengthMM; break;
                case "cm": lengthIn = lengthMM / 10; break;
                case "m": lengthIn = lengthMM / 1000; break;
                case "ft": lengthIn = lengthMM / 304.8; break;
                case "in": lengthIn = lengthMM / 25.4; break;
            }
            return lengthIn;
        }

        /// <summary>
        /// Inverse of convertLengthFromM. For example, 12 in × 25.4 / 1000 = 0.3048 m.
        /// </summary>
        public double convertLengthToM(double lengthIn, string lengthUM)
        {
            double lengthM = 0.00;
            switch (lengthUM)
            {
                case "mm": lengthM = lengthIn / 1000; break;
                case "cm": lengthM = lengthIn / 100; break;
                case "m": lengthM = lengthIn; break;
                case "ft": lengthM = 304.8 * lengthIn / 1000; break;
                case "in": lengthM = 25.4 * lengthIn / 1000; break;
            }
            return lengthM;
        }
        /// <summary>
        /// Any length unit to millimetres. 12 in per ft × 25.4 mm per in gives 304.8 mm per ft, the
        /// same factor the other length methods use.
        /// </summary>
        public double convertLengthToMM(double lengthIn, string str_LengthUM)
        {
            double l_length_mm = 0.00;
            switch (str_LengthUM)
            {
                case "mm":
                    l_length_mm = lengthIn;
                    break;
                case "m":
                    l_length_mm = lengthIn * 1000;
                    break;
                case "ft":
                    l_length_mm = lengthIn * 12 * 25.4;
                    break;
                case "in":
                    l_length_mm = lengthIn * 25.4;
                    break;
                case "cm":
                    l_length_mm = lengthIn * 10;
                    break;
            }
            return l_length_mm;
        }
        /// <summary>
        /// This function converts the flow rate entered in any format to metric (kg/h).
        /// This is applicable to liquid service only.
        /// First the given flow rate is converted to m3/s form and then the same value is multiplied with the
        /// inlet dencity of the fluid to get the flow rate in kg/h basis and its returned.
        /// </summary>
        /// <param name="flowIn">Flow rate value which needs to be converted input</param>
        /// <param name="flowUM">Flow rate unit of measurement eg. kg/s, lb/h, bbl/d etc. </param>
        /// <param name="inletDensityKgM3">Inlet dencity of the fluid in kg/m3</param>
        /// <returns>flow rate in kg/h</returns>
        public double convertFlowRateToKgh(double flowIn, string flowUM, double inletDensityKgM3)
        {
            double flowRate = 0.0;
            // The unit match is exact and case-sensitive, and an unknown unit returns 0.
            // Volumetric units multiply by density, so a zero or missing density gives 0 for every
            // volumetric unit.
            switch (flowUM)
            {
                case "m3/s":
                    flowRate = inletDensityKgM3 * flowIn * 3600;
                    break;
                case "m3/h":
                case "m3/hr":
                    flowRate = inletDensityKgM3 * flowIn;
                    break;
                case "cm3/h":
                case "cm3/hr":
                    // Dividing by 10^6 turns cm³ into m³ before applying density.
                    flowRate = inletDensityKgM3 * flowIn / Math.Pow(10, 6);
                    break;
                case "m3/min":
                    flowRate = inletDensityKgM3 * flowIn * 60;
                    break;
                case "L/s":
                case "l/s":
                    flowRate = (inletDensityKgM3 * flowIn * 3600) / 1000;
                    break;
                case "L/min":
                case "l/min":
                case "l/m":
                    flowRate = (inletDensityKgM3 * flowIn * 60) / 1000;
                    break;
                case "L/h":
                case "l/h":
                case "l/hr":
                case "liter/hr":
                    flowRate = ((inletDensityKgM3 * flowIn)) / 1000;
                    break;
                case "ft3/min":
                case "scfm":
                    // Multiplying by 60 converts per minute to per hour, and dividing by 35.3147
                    // converts ft³ to m³.
                    flowRate = (inletDensityKgM3) * flowIn * 60 / 35.3147;
                    break;
                case "ft3/hr":
                case "ft³/hr":
                case "scfh":
                    flowRate = (inletDensityKgM3) * flowIn / 35.3147;
                    break;
                case "MM scfd":
                case "MMscfd":
                    // Inverse of the MMscfd case in convertFlowRateFromKgh, where 847.5528 =
                    // 35.3147 × 24.
                    flowRate = (inletDensityKgM3) * flowIn * Math.Pow(10, 6) / 847.5528;
                    break;
                case "scfd":
                    // Dividing by 24 converts per day to per hour, and dividing by 35.3147
                    // converts ft³ to m³.
                    flowRate = (inletDensityKgM3) * flowIn / 24 / 35.3147;
                    break;
                case "gpm":
                    // For example, 15.85 gpm at 1000 kg/m³ gives about 3600 kg/h.
                    flowRate = ((inletDensityKgM3 * flowIn * 60) / (264.172));
                    break;
                case "kg/s":
                    flowRate = flowIn * 3600;
                    break;
                case "kg/h":
                case "kg/hr":
                    flowRate = flowIn;
                    break;
                case "lb/h":
                case "lbs/h":
                case "lb/hr":
                    flowRate = flowIn / 2.20462;
                    break;
                case "t/h":
                    flowRate = flowIn * 1000;
                    break;
                case "t/d":
                    flowRate = flowIn * 1000 / 24;
                    break;
                case "bbl/h":
                    // 42 gallons per barrel divided by 264.172 gallons per m³ gives m³. For
                    // example, 1 bbl/h at 1000 kg/m³ is about 159 kg/h.
                    flowRate = (inletDensityKgM3 * flowIn * 42) / 264.172;
                    break;
                case "bbl/d":
                    flowRate = (inletDensityKgM3 * flowIn * 42) / (264.172 * 24);
                    break;
                case "bbl/d(uk)":
                    flowRate = (inletDensityKgM3 * flowIn * 43.2342) / (264.172 * 24);
                    break;
            }
            return flowRate;
        }

        /// <summary>
        /// This function converts the pressure in Pa a to the given unit.
        /// </summary>
        /// <param name="pressurePaA">pressure value in Pa a which needs to be converted</param>
        /// <param name="pressureInputUM">unit of measurement of the output pressure eg. kgf/cm2 a, Atm, psi a etc.</param>
        /// <returns>returns the pressure in the given unit</returns>
        public double convertPressureFromPaA(double pressurePaA, string pressureInputUM)
        {
            double pressureInput = 0;
            // Gauge units subtract one standard atmosphere, 101325 Pa, before scaling. Absolute
            // units scale directly, and "Atm" is divided by 101325 with no offset. An unlisted
            // unit, including plain "Pa", returns 0.
            switch (pressureInputUM)
            {
                // An atmosphere (unit), a non-SI unit of pressure
                case "Atm":  //atmosphere - g
                    pressureInput = pressurePaA / 101325.0;
                    break;

                //PSI, or pound per square inch, is a unit of measurement of pressure in the English Imperial system of measurement.
                case "psi g":
                case "psig":  //Pound-force per square inch - g
                    // For example, 201325 Pa a minus 101325 gives 100000 Pa, which is about 14.50
                    // psi g.
                    pressureInput = ((pressurePaA - 101325) * 0.000145038);
                    break;

                //Kilogram-force per square centimetre, is a non-SI unit of pressure
                case "kgf/cm2 g":  //Kilogram-force per square centimetre - g
                    pressureInput = (pressurePaA - 101325) * 0.0000101972;
                    break;

                //one thousand pascals (kPa)
                case "kPa g":  //one thousand pascals (kPa) - g
                    pressureInput = ((pressurePaA - 101325) * 0.001);
                    break;

                //one million pascals (MPa)
                case "MPa g":  //one million pascals (MPa) - g
                    pressureInput = ((pressurePaA - 101325) * 0.000001);
                    break;

                //A non-SI metric unit of pressure equal to 100 kPa
                case "bar g":  //Bar - g
                    // For example, 201325 Pa a gives 1 bar g.
                    pressureInput = ((pressurePaA - 101325) * 0.00001);
                    break;

                case "mmH2O g":
                    pressureInput = ((pressurePaA - 101325) * 0.101972);
                    break;

                case "mH2O g":
                    pressureInput = ((pressurePaA - 101325) * 0.000101972);
                    break;

                case "cmH2O g":
                    pressureInput = ((pressurePaA - 101325) * 0.0101972);
                    break;

                case "inH2O g":
                    pressureInput = ((pressurePaA - 101325) * 0.00401463);
                    break;

                case "mmHg g":
                    pressureInput = ((pressurePaA - 101325) * 0.00750062);
                    break;

                case "cmHg g":
                    pressureInput = ((pressurePaA - 101325) * 0.000750062);
                    break;

                case "inHg g":
                    pressureInput = ((pressurePaA - 101325) * 0.000295300);
                    break;
                case "psi a":  //Pound-force per square inch - a
                    // For example, 101325 Pa a gives about 14.696 psi a.
                    pressureInput = (pressurePaA * 0.000145038);
                    break;

                //Kilogram-force per square centimetre, is a non-SI unit of pressure
                case "kgf/cm2 a":  //Kilogram-force per square centimetre - a
                    pressureInput = (pressurePaA * 0.0000101972);
                    break;

                //one thousand pascals (kPa)
                case "kPa a":  //one thousand pascals (kPa) - a
                    pressureInput = (pressurePaA * 0.001);
                    break;

                //one million pascals (MPa)
                case "MPa a":  //one million pascals (MPa) - a
                    pressureInput = (pressurePaA * 0.000001);
                    break;

                //A non-SI metric unit of pressure equal to 100 kPa
                case "bar a":  //Bar - a
                    pressureInput = (pressurePaA * 0.00001);
                    break;

                case "mmH2O a":
                    pressureInput = (pressurePaA * 0.101972);
                    break;

                case "mH2O a":
                    pressureInput = (pressurePaA * 0.000101972);
                    break;

                case "cmH2O a":
                    pressureInput = (pressurePaA * 0.0101972);
                    break;

                case "inH2O a":
                    pressureInput = (pressurePaA * 0.00401463);
                    break;


                case "mmHg a":
                    pressureInput = (pressurePaA * 0.00750062);
                    break;


                case "cmHg a":
                    pressureInput = (pressurePaA * 0.000750062);
                    break;


                case "inHg a":
                    pressureInput = (pressurePaA * 0.000295300);
                    break;
            }
            return pressureInput;
        }

        /// <summary>
        /// Inverse of convertPressureFromPaA. Gauge units add 101325 Pa back after dividing by the
        /// same factor. An unlisted unit returns 0.
        /// </summary>
        public double convertPressureToPaA(double pressureInput, string pressureInputUM)
        {
            double pressureBarA = 0.00;
            switch (pressureInputUM)
            {
                case "Atm": pressureBarA = pressureInput * 101325; break;//atmosphere - g
                case "psi g":
                // For example, 14.5038 psi g gives about 100000 + 101325 = 201325 Pa a.
                case "psig": pressureBarA = (pressureInput / 0.000145038) + 101325; break;//Pound-force per square inch - g
                case "kgf/cm2 g": pressureBarA = (pressureInput / 0.0000101972) + 101325; break;//Kilogram-force per square centimetre - g
                case "kPa g": pressureBarA = (pressureInput / 0.001) + 101325; break;//one thousand pascals (kPa) - g
                case "MPa g": pressureBarA = pressureInput / 0.000001 + 101325; break;//one million pascals (MPa) - g
                case "bar g": pressureBarA = (pressureInput / 0.00001) + 101325; break;//Bar - g

                case "mmH2O g": pressureBarA = (pressureInput / 0.101972) + 101325; break;

                case "mH2O g": pressureBarA = (pressureInput / 0.000101972) + 101325; break;

                case "cmH2O g": pressureBarA = (pressureInput / 0.0101972) + 101325; break;

                case "inH2O g": pressureBarA = (pressureInput / 0.00401463) + 101325; break;

                case "mmHg g": pressureBarA = (pressureInput / 0.00750062) + 101325; break;

                case "cmHg g": pressureBarA = (pressureInput / 0.000750062) + 101325; break;

                case "inHg g": pressureBarA = (pressureInput / 0.000295300) + 101325; break;
                case "psi a": pressureBarA = (pressureInput / 0.000145038); break;//Pound-force per square inch - a

                case "kgf/cm2 a": pressureBarA = (pressureInput / 0.0000101972); break;//Kilogram-force per square centimetre - a

                case "kPa a": pressureBarA = (pressureInput / 0.001); break;//one thousand pascals (kPa) - a

                case "MPa a": pressureBarA = pressureInput / 0.000001; break;//one million pascals (MPa) - a

                case "bar a": pressureBarA = (pressureInput / 0.00001); break;//Bar - a

                case "mmH2O a": pressureBarA = (pressureInput / 0.101972); break;

                case "mH2O a": pressureBarA = (pressureInput / 0.000101972); break;

                case "cmH2O a": pressureBarA = (pressureInput / 0.0101972); break;

                case "inH2O a": pressureBarA = (pressureInput / 0.00401463); break;

                case "mmHg a": pressureBarA = (pressureInput / 0.00750062); break;

                case "cmHg a": pressureBarA = (pressureInput / 0.000750062); break;

                case "inHg a": pressureBarA = (pressureInput / 0.000295300); break;
            }
            return pressureBarA;
        }

        /// <summary>
        /// This function converts the pressure entered in the given UOM to metric barG
        /// eg : kg/cm2 to barG is 1.019116fu
        /// psi to barg is 14.7
        /// Use this overload for actuator with minor changes.
        /// A key naming difference exists in comparison with normal convert functions
        /// Atm to inH2O leads to incorrect value
        /// </summary>
        public double convertPressureToBarA_Actuator(double pressureInput, string pressureInputUM)
        {
            double pressureBarA = 0.00;
            // Here gauge and absolute spellings use the same factor and no atmospheric offset is
            // added, so "bar g" and "bar a" both return the input. An unlisted unit, including
            // "bar a", falls to default and passes through unchanged. The bracketed forms "kPa[g]"
            // and "kPa[a]" are also accepted.
            switch (pressureInputUM)
            {
                case "Atm": pressureBarA = pressureInput * 1.01325; break;
                case "psi g":
                case "psig": pressureBarA = (pressureInput / 14.50377); break;
                case "kgf/cm2 g": pressureBarA = (pressureInput / 1.01972); break;
                case "kPa g":
                case "kPa[g]": pressureBarA = (pressureInput / 100); break;
                case "MPa g": pressureBarA = (pressureInput / 0.1); break;
                case "bar g": pressureBarA = pressureInput; break; // Also used as default
                case "mmH2O g": pressureBarA = (pressureInput / 10197.2); break;
                case "mH2O g": pressureBarA = (pressureInput / 10.1972); break;
                case "cmH2O g": pressureBarA = (pressureInput / 1019.72); break;
                case "inH2O g": pressureBarA = (pressureInput / 401.463); break;
                case "mmHg g": pressureBarA = (pressureInput / 750.062); break;
                case "cmHg g": pressureBarA = (pressureInput / 75.0062); break;
                case "inHg g": pressureBarA = (pressureInput / 29.53); break;
                case "psi a":
                // For example, 14.50377 psi gives 1 bar, whether the input is "psi g" or "psia".
                case "psia": pressureBarA = (pressureInput / 14.50377); break;
                case "kgf/cm2 a": pressureBarA = (pressureInput / 1.01972); break;
                case "kPa a":
                case "kPa[a]": pressureBarA = (pressureInput / 100); break;
                case "MPa a": pressureBarA = (pressureInput / 0.1); break;
                case "mmH2O a": pressureBarA = (pressureInput / 10197.2); break;
                case "mH2O a": pressureBarA = (pressureInput / 10.1972); break;
                case "cmH2O a": pressureBarA = (pressureInput / 1019.72); break;
                case "inH2O a": pressureBarA = (pressureInput / 401.463); break;
                case "mmHg a": pressureBarA = (pressureInput / 750.062); break;
                case "cmHg a": pressureBarA = (pressureInput / 75.0062); break;
                case "inHg a": pressureBarA = (pressureInput / 29.53); break;
                default: pressureBarA = pressureInput; break;
            }
            return pressureBarA;
        }

        /// <summary>
        /// This function converts the metric value of the pressure to the given UOM
        /// Use this overload for actuator with minor changes.
        /// A key naming difference exists in comparison with normal convert functions
        /// Atm to inH2O leads to incorrect value
        /// </summary>
        public double convertPressureFromBarA_Actuator(double pressureBarA, string pressureInputUM)
        {
            double pressureInput = 0.0;
            // Inverse of convertPressureToBarA_Actuator with no atmospheric offset. "kPa[g]" and
            // "kPa[a]" are not listed here, so they fall to default and pass through.
            switch (pressureInputUM)
            {
                case "Atm": pressureInput = pressureBarA / 1.01325; break;
                case "psi g":
                case "psig": pressureInput = (pressureBarA * 14.50377); break;
                case "kgf/cm2 g": pressureInput = (pressureBarA * 1.01972); break;
                case "kPa g": pressureInput = (pressureBarA * 100); break;
                case "MPa g": pressureInput = (pressureBarA * 0.1); break;
                case "bar g": pressureInput = (pressureBarA); break;
                case "mmH2O g": pressureInput = (pressureBarA * 10197.2); break;
                case "mH2O g": pressureInput = (pressureBarA * 10.1972); break;
                case "cmH2O g": pressureInput = (pressureBarA * 1019.72); break;
                case "inH2O g": pressureInput = (pressureBarA * 401.463); break;
                case "mmHg g": pressureInput = (pressureBarA * 750.062); break;
                case "cmHg g": pressureInput = (pressureBarA * 75.0062); break;
                case "inHg g": pressureInput = (pressureBarA * 29.53); break;
                case "psi a": pressureInput = (pressureBarA * 14.50377); break;
                case "kgf/cm2 a": pressureInput = (pressureBarA * 1.01972); break;
                case "kPa a": pressureInput = (pressureBarA * 100); break;
                case "MPa a": pressureInput = (pressureBarA * 0.1); break;
                case "mmH2O a": pressureInput = (pressureBarA * 10197.2); break;
                case "mH2O a": pressureInput = (pressureBarA * 10.1972); break;
                case "cmH2O a": pressureInput = (pressureBarA * 1019.72); break;
                case "inH2O a": pressureInput = (pressureBarA * 401.463); break;
                case "mmHg a": pressureInput = (pressureBarA * 750.062); break;
                case "cmHg a": pressureInput = (pressureBarA * 75.0062); break;
                case "inHg a": pressureInput = (pressureBarA * 29.53); break;
                default: pressureInput = pressureBarA; break;
            }
            return pressureInput;
        }

        /// <summary>
        /// Converstion of velocity values from/to metric m/s
        /// </summary>
        public double convertVelocityFromMetric(double velocityMPS, string velocityUM)
        {
            double velocityToReturn = 0.0;
            // Only m/s and ft/s are handled. Any other unit returns 0.
            switch (velocityUM)
            {
                case "m/s": velocityToReturn = velocityMPS; break;
                // 3.28084 ft per m. For example, 2 m/s gives about 6.56 ft/s.
                case "ft/s": velocityToReturn = velocityMPS * 3.28084; break;
            }
            return velocityToReturn;
        }
        public double convertVelocityToMetric(double velocityIN, string velocityUM)
        {
            double velocityMPS = 0.0;
            switch (velocityUM)
            {
                case "m/s": velocityMPS = velocityIN; break;
                case "ft/s": velocityMPS = velocityIN / 3.28084; break;
            }
            return velocityMPS;
        }

        /// <summary>
        /// This function converts the metric value of the enthalpy (kJ/kg) to the given UOM
        /// </summary>
        /// <param name="enthalpyMetric">metric input value of the enthalpy</param>
        /// <param name="enthalpyUM">Enthalpy UOM read from the results DB table</param>
        public double convertEnthalpyFromMetric(double enthalpyMetric, string enthalpyUM)
        {
            double enthalpy1 = 0.0;
            // Only kJ/kg and BTU/lb are matched, exactly. Anything else returns 0.
            switch (enthalpyUM)
            {
                case "kJ/kg": enthalpy1 = enthalpyMetric; break;
                // For example, 100 kJ/kg × 0.429923 gives about 42.99 BTU/lb.
                case "BTU/lb": enthalpy1 = (0.429923 * enthalpyMetric); break;
            }
            return enthalpy1;
        }

        /// <summary>
        /// This function converts the pressure in bar a to the given unit.
        /// </summary>
        /// <param name="pressureBarA">pressure value in bar a which needs to be converted</param>
        /// <param name="pressureInputUM">unit of measurement of the output pressure eg. kgf/cm2 a, atm, psia etc.</param>
        /// <returns>returns the pressure in the given unit</returns>
        public double convertPressureFromBarA(double pressureBarA, string pressureInputUM)
        {
            double pressureInput = 0;
            // Gauge units subtract 1.01325 bar before scaling, and absolute units scale directly.
            // Both "Atm" and "atm" are accepted. An unlisted unit, including "bar a", falls to
            // default and returns bar a unchanged.
            switch (pressureInputUM)
            {
                case "Atm":  //atmosphere - g
                case "atm":
                    pressureInput = pressureBarA / 1.01325;
                    break;

                case "psi g":
                case "psig":  //Pound-force per square inch - g
                    // For example, 2.01325 bar a gives 1 bar g, which is 14.50377 psi g.
                    pressureInput = ((pressureBarA - 1.01325) * 14.50377);
                    break;

                case "kgf/cm2 g":  //Kilogram-force per square centimetre - g
                    pressureInput = (pressureBarA - 1.01325) * 1.01972;
                    break;

                case "kPa g":  //one thousand pascals (kPa) - g
                    pressureInput = ((pressureBarA - 1.01325) * 100);
                    break;

                case "MPa g":  //one million pascals (MPa) - g
                    pressureInput = ((pressureBarA - 1.01325) * 0.1);
                    break;

                case "bar g":  //Bar - g
                    pressureInput = ((pressureBarA - 1.01325));
                    break;

                case "mmH2O g":
                    pressureInput = ((pressureBarA - 1.01325) * 10197.2);
                    break;

                case "mH2O g":
                    pressureInput = ((pressureBarA - 1.01325) * 10.1972);
                    break;

                case "cmH2O g":
                    pressureInput = ((pressureBarA - 1.01325) * 1019.72);
                    break;

                case "inH2O g":
                    pressureInput = ((pressureBarA - 1.01325) * 401.463);
                    break;

                case "mmHg g":
                    pressureInput = ((pressureBarA - 1.01325) * 750.062);
                    break;

                case "cmHg g":
                    pressureInput = ((pressureBarA - 1.01325) * 75.0062);
                    break;

                case "inHg g":
                    pressureInput = ((pressureBarA - 1.01325) * 29.53);
                    break;
                case "psi a":  //Pound-force per square inch - a
                case "psia":
                    pressureInput = (pressureBarA * 14.50377);
                    break;

                case "kgf/cm2 a":  //Kilogram-force per square centimetre - a
                    pressureInput = (pressureBarA * 1.01972);
                    break;

                case "kPa a":  //one thousand pascals (kPa) - a
                    pressureInput = (pressureBarA * 100);
                    break;

                case "MPa a":  //one million pascals (MPa) - a
                    pressureInput = (pressureBarA * 0.1);
                    break;

                case "mmH2O a":
                    pressureInput = (pressureBarA * 10197.2);
                    break;

                case "mH2O a":
                    pressureInput = (pressureBarA * 10.1972);
                    break;

                case "cmH2O a":
                    pressureInput = (pressureBarA * 1019.72);
                    break;

                case "inH2O a":
                    pressureInput = (pressureBarA * 401.463);
                    break;

                case "mmHg a":
                    pressureInput = (pressureBarA * 750.062);
                    break;

                case "cmHg a":
                    pressureInput = (pressureBarA * 75.0062);
                    break;

                case "inHg a":
                    pressureInput = (pressureBarA * 29.53);
                    break;
                default:
                    pressureInput = pressureBarA;
                    break;
            }
            return pressureInput;
        }

        public double convertPressureToBarA(double pressureInput, string pressureInputUM)
        {
            double pressureBarA = 0.00;
            // Inverse of convertPressureFromBarA. Gauge units add 1.01325 bar, and an unlisted
            // unit passes through as bar a.
            switch (pressureInputUM)
            {
                case "Atm":  //atmosphere - g
                case "atm": pressureBarA = pressureInput * 1.01325; break;

                case "psi g":
                case "psig":  //Pound-force per square inch - g
                    // For example, 14.50377 psi g gives 1 + 1.01325 = 2.01325 bar a.
                    pressureBarA = (pressureInput / 14.50377) + 1.01325;
                    break;

                case "kgf/cm2 g":  //Kilogram-force per square centimetre - g
                    pressureBarA = (pressureInput / 1.01972) + 1.01325;
                    break;

                case "kPa g":  //one thousand pascals(kPa) - g
                    pressureBarA = (pressureInput / 100) + 1.01325;
                    break;

                case "MPa g":  //one million pascals(MPa) - g
                    pressureBarA = pressureInput / 0.1 + 1.01325;
                    break;

                case "bar g":  //Bar - g
                    pressureBarA = (pressureInput + 1.01325);
                    break;

                case "mmH2O g":
                    pressureBarA = (pressureInput / 10197.2) + 1.01325;
                    break;

                case "mH2O g":
                    pressureBarA = (pressureInput / 10.1972) + 1.01325;
                    break;

                case "cmH2O g":
                    pressureBarA = (pressureInput / 1019.72) + 1.01325;
                    break;

                case "inH2O g":
                    pressureBarA = (pressureInput / 401.463) + 1.01325;
                    break;

                case "mmHg g":
                    pressureBarA = (pressureInput / 750.062) + 1.01325;
                    break;

                case "cmHg g":
                    pressureBarA = (pressureInput / 75.0062) + 1.01325;
                    break;

                case "inHg g":
                    pressureBarA = (pressureInput / 29.53) + 1.01325;
                    break;
                case "psi a":  //Pound-force per square inch - a
                case "psia":
                    pressureBarA = (pressureInput / 14.50377);
                    break;
                case "kgf/cm2 a":  //Kilogram-force per square centimetre - a
                    pressureBarA = (pressureInput / 1.01972);
                    break;
                case "kPa a":  //one thousand pascals (kPa) - a
                    pressureBarA = (pressureInput / 100);
                    break;
                case "MPa a":  //one million pascals (MPa) - a
                    pressureBarA = pressureInput / 0.1;
                    break;
                case "mmH2O a":
                    pressureBarA = (pressureInput / 10197.2);
                    break;
                case "mH2O a":
                    pressureBarA = (pressureInput / 10.1972);
                    break;
                case "cmH2O a":
                    pressureBarA = (pressureInput / 1019.72);
                    break;
                case "inH2O a":
                    pressureBarA = (pressureInput / 401.463);
                    break;
                case "mmHg a":
                    pressureBarA = (pressureInput / 750.062);
                    break;
                case "cmHg a":
                    pressureBarA = (pressureInput / 75.0062);
                    break;
                case "inHg a":
                    pressureBarA = (pressureInput / 29.53);
                    break;
                default:
                    pressureBarA = pressureInput;
                    break;
            }
            return pressureBarA;
        }

        /// <summary>
        /// This function converts the metric value of the specific volume (m3/kg) to the given UOM
        /// </summary>
        /// <param name="specVolMetric">metric input value of the specific volume</param>
        /// <param name="specVolUM">Specific Volume UOM read from the results DB table</param>
        public double convertSpecVolFromMetric(double specVolMetric, string specVolUM)
        {
            double specVol1 = 0.0;
            // Only m3/kg and ft3/lb are matched. Anything else returns 0. For example, 1 m³/kg
            // gives 16.0185 ft³/lb.
            switch (specVolUM)
            {
                case "m3/kg": specVol1 = specVolMetric; break;
                case "ft3/lb": specVol1 = (16.0185 * specVolMetric); break;
            }
            return specVol1;
        }

        /// <summary>
        /// Inverse of convertSpecVolFromMetric. For example, 16.0185 ft³/lb gives 1 m³/kg.
        /// </summary>
        public double convertSpecVolToMetric(double specVolMetric, string specVolUM)
        {
            double specVol = 0.0;
            switch (specVolUM)
            {
                case "m3/kg": specVol = specVolMetric; break;
                case "ft3/lb": specVol = (specVolMetric / 16.0185); break;
            }
            return specVol;
        }
        /// <summary>
        /// This function converts the metric value of the temperature (Deg K) to the given UOM
        /// </summary>
        /// <param name="degK">metric input value of the tempearure</param>
        /// <param name="degInputUM">temperature UOM read from the results DB table</param>
        public double convertTemperatureFromDegK(double degK, string degInputUM)
        {
            double result = 0.0;
            // ToLower makes "Deg C" and "deg c" both match. A null unit throws. Unlisted units,
            // including kelvin, fall to default and return the input unchanged.
            switch (degInputUM.ToLower())
            {
                case "deg c": 
                case "°c":
                    // The offset here is 273, while convertTemperatureToDegK adds 273.2. For
                    // example, 0 °C goes to 273.2 K and comes back as 0.2 °C.
                    result = (degK - 273); break;
                case "deg f":
                case "°f":
                    // For example, 373 K gives 1.8 × 100 + 32 = 212 °F.
                    result = ((1.8 * (degK - 273)) + 32); break;
                case "deg r":
                case "°r":
                    result = (1.8 * degK); break;
                default:
                    result = (degK); 
                    break;
            }
            return result;
        }

        /// <summary>
        /// This function converts the temperaure in the given unit to the metric unit. Temperature in metric units are
        /// in degC. So input temperature in any unit is converted to degK.
        /// </summary>
        /// <param name="degInput">temperature value entered by the user which needs to be converted</param>
        /// <param name="degInputUM">unit of measurement of the input temperature eg. degC, degF, degR</param>
        /// <returns>returns the temperature in degK</returns>
        public double convertTemperatureToDegK(double degInput, string degInputUM)
        {
            double degK = 0.0;
            // This is case-insensitive like convertTemperatureFromDegK. Kelvin and unknown units
            // pass through unchanged.
            switch (degInputUM.ToLower())
            {
                case "deg c":
                case "°c": degK = (degInput + 273.2); break;
                case "deg f":
                // For example, 212 °F gives 100 + 273.2 = 373.2 K.
                case "°f": degK = (((degInput - 32) / 1.8) + 273.2); break;
                case "deg r":
                case "°r": degK = degInput / 1.8; break;           
                default: degK = degInput; break; // Degree K default 
            }
            return degK;
        }

        /// <summary>
        /// This function interpolates the values given by local bounds method
        /// </summary>
        /// <param name="dbl_IV">Independent Variable (x-axis)</param>
        /// <param name="dbl_IVLB">Lower Bound Independent Value (x1)</param>
        /// <param name="dbl_IVUB">Upper Bound Independent Value(x2)</param>
        /// <param name="dbl_DVLB">Lower Bound Dependent Value (y1)</param>
        /// <param name="dbl_DVUB">Upperend Dependent Value (y2)</param>
        public double Interpolate(double dbl_IV, double dbl_IVLB, double dbl_IVUB, double dbl_DVLB, double dbl_DVUB)
        {
            double retValue = 0;
            // When the two bounds are equal the slope is undefined, so the upper dependent value
            // is returned instead of dividing by zero.
            if ((dbl_IVUB - dbl_IVLB) == 0)
            {
                retValue = dbl_DVUB;
            }
            else
            {
                // This is straight-line interpolation and also extrapolates outside [x1, x2]. For
                // example, x = 15 between (10, 100) and (20, 200) gives 150.
                retValue = (dbl_DVLB + (((dbl_DVUB - dbl_DVLB) / (dbl_IVUB - dbl_IVLB)) * (dbl_IV - dbl_IVLB)));
            }
            return retValue;
        }

        /// <summary>
        /// To Get Boundaries for Interpolation Using Local Bounds Method
        /// </summary>
        public void GetBounds(out double dbl_IVLB, out double dbl_IVUB, double dbl_IV, double dbl_Interval)
        {
           double intLB = 0;
           double intUB = 0;
            // A zero or negative interval leaves both bounds at 0.
            if (dbl_Interval > 0)
            {
                // The value is floored, then the remainder is removed so the lower bound lands on
                // a multiple of the interval. For example, 37.6 with interval 10 gives 37 − 7 = 30
                // and an upper bound of 40. C# % keeps the sign of the dividend, so −7.5 floors to
                // −8 and gives bounds 0 and 10.
                intLB = (Math.Floor(dbl_IV) -  (Math.Floor(dbl_IV) % dbl_Interval));
                intUB = (intLB + dbl_Interval);
            }
            dbl_IVLB = intLB;
            dbl_IVUB = intUB;
        }

        //New function to convert density based on the inlet temperature (T1 deg K) and inlet pressure (P1 bar a) inputs
        public double convertDensityToKgM3AtInlet(double dbl_Density, string DensityUM, double dbl_T1, double dbl_P1)
        {
            double dbl_Return = 0;

            // Standard-condition densities are scaled to inlet conditions in proportion to P1 /
            // T1. T1 is in K and P1 in bar a. An unlisted unit returns 0.
            try
            {
                switch (DensityUM)
                {
                    case "kg/m3 1 bar a, 0 C":
                    case "kg/m3 1 bar, 0 deg C":
                        // For example, 1.293 kg/m³ at 1 bar and 0 °C, with P1 = 2 bar and T1 = 546
                        // K, gives 1.293 × 273 × 2 / 546 = 1.293 kg/m³.
                        dbl_Return = (dbl_Density * 273 * dbl_P1) / dbl_T1;
                        break;
                    case "lb/ft3 14.7 psi a, 60 F":
                    case "lb/ft3 14.73 psi a, 60 F":
                        dbl_Return = (dbl_Density * 4553 * dbl_P1) / dbl_T1;
                        break;
                    case "lb/ft3 1 bar a, 0 C":
                        dbl_Return = (dbl_Density * 4613.33 * dbl_P1) / dbl_T1;
                        break;
                    case "kg/m3 14.7 psi a, 60 F":
                        dbl_Return = (dbl_Density * 284.23 * dbl_P1) / dbl_T1;
                        break;
                    case "lb/ft3 P1, T1":
                        // This unit is already at inlet conditions, so only the lb/ft³ to kg/m³
                        // factor is applied.
                        dbl_Return = (dbl_Density * 16.0185);
                        break;
                    case "kg/m3 P1, T1":
                        dbl_Return = dbl_Density;
                        break;
                }
            }
            catch (Exception ex)
            {
                clsException.catchErr(ex);
            }
            return dbl_Return;
        }
        
        //new function to convert flow to m3/h
        public double convertFlowRatetoM3H(double flowIn, string flowUM)
        {
            double flowRate = 0.0;
            // Volume-only conversion with no density. Mass units are not listed and return 0.
            switch (flowUM)
            {
                case "m3/s": flowRate = flowIn * 3600; break;
                case "m3/h":
                case "m3/hr": flowRate = flowIn; break;
                case "cm3/h":
                case "cm3/hr": flowRate = flowIn / Math.Pow(10, 6); break;
                case "m3/min": flowRate = flowIn * 60; break;
                case "L/s":
                // For example, 1 l/s gives 3.6 m³/h.
                case "l/s": flowRate = (flowIn * 3600) / 1000; break;
                case "L/min":
                case "l/min":
                case "l/m": flowRate = (flowIn * 60) / 1000; break;
                case "L/h":
                case "l/h":
                case "l/hr": flowRate = flowIn / 1000; break;
                case "ft3/min":
                case "scfm": flowRate = flowIn * 60 / 35.3147; break;
                case "ft3/hr":
                case "scfh": flowRate = flowIn / 35.3147; break;
                case "MM scfd":
                case "MMscfd": flowRate = flowIn * Math.Pow(10, 6) / 847.5528; break;
                case "scfd": flowRate = flowIn / 24 / 35.3147; break;
                case "gpm": flowRate = ((flowIn * 60) / (264.172)); break;
                // For example, 1 bbl/h gives 42 / 264.172 ≈ 0.159 m³/h.
                case "bbl/h": flowRate = (flowIn * 42) / 264.172; break;
                case "bbl/d": flowRate = (flowIn * 42) / (264.172 * 24); break;
                case "bbl/d(uk)": flowRate = (flowIn * 43.2342 ) / (264.172 * 24); break;
            }
            return flowRate;
        }

        //new function to convert flow from m3/h
        public double convertFlowRateFromM3H(double flowIn, string flowUM)
        {
            double flowRate = 0.0;
            // Inverse of convertFlowRatetoM3H. Unlike that method, "cm3/hr" is not listed here, so
            // it returns 0.
            switch (flowUM)
            {
                case "m3/s": flowRate = flowIn / 3600; break;
                case "m3/h":
                case "m3/hr": flowRate = flowIn; break;
                case "cm3/h": flowRate = flowIn * Math.Pow(10, 6); break;
                case "m3/min": flowRate = flowIn / 60; break;
                case "L/s":
                // 3.6 m³/h per l/s. For example, 3.6 m³/h gives 1 l/s.
                case "l/s": flowRate = flowIn / 3.6; break;
                case "L/min":
                case "l/min":
                case "l/m": flowRate = (flowIn * 1000) / 60; break;
                case "L/h":
                case "l/h":
                case "l/hr": flowRate = flowIn * 1000; break;
                case "ft3/min":
                case "scfm": flowRate = flowIn * 35.3147 / 60; break;
                case "ft3/hr":
                case "scfh": flowRate = flowIn * 35.3147; break;
                case "MM scfd":
                case "MMscfd": flowRate = flowIn / (Math.Pow(10, 6) / 847.5528); break;
                case "scfd": flowRate = flowIn * 35.3147 * 24; break;
                case "gpm": flowRate = ((flowIn * 264.172) / 60); break;
                case "bbl/h": flowRate = (flowIn * 264.172) / 42; break;
                case "bbl/d": flowRate = (flowIn * 264.172 * 24) / 42; break;
                case "bbl/d(uk)": flowRate = (flowIn * 264.172 * 24) / 43.2342; break;
            }
            return flowRate;
        }

        /// <summary>
        /// Using for PopUp conversions
        /// This method converts pressure inputs in various standard units 
        /// commonly used by sizing tools to a standardized value in psi gauge (referenced to Atmospheric). 
        /// </summary>
        /// <param name="dbl_Pressure">Pressure value for conversion</param>
        /// <param name="str_UM">Unit of measurement of the pressure type that is getting converted</param>
        /// <returns>The pressure value converted to psi gauge</returns>
        public double ConvertPressureToPSIG(double dbl_Pressure, string str_UM)
        {
            double dbl_Return = 0;
            // psi g is the common base for the popup converters. Absolute units, and "Atm",
            // subtract 14.6959 psi. The match is exact and case-sensitive, and an unlisted unit
            // returns 0.
            switch (str_UM)
            {
                case "Atm": // atmosphere (g)
                case "atm":
                    // For example, 1 atm gives 14.69595 − 14.6959 ≈ 0 psi g.
                    dbl_Return = (dbl_Pressure * 14.69595) - 14.6959;
                    break;
                case "psig":
                case "psi g": //Pound-force per square inch - (g)
                    dbl_Return = dbl_Pressure;
                    break;
                case "kgf/cm2 g": //Kilogram-force per square centimetre - (g)
                    dbl_Return = dbl_Pressure * 14.22333;
                    break;
                case "kPa g": //one thousand pascals (kPa) - (g)
                    dbl_Return = dbl_Pressure * 0.145038;
                    break;
                case "MPa g": //one million pascals (MPa) - (g)
                    dbl_Return = dbl_Pressure * 145.038;
                    break;
                case "bar g": //Bar - (g)
                    dbl_Return = dbl_Pressure * 14.5038;
                    break;
                case "mmH2O g":
                    dbl_Return = dbl_Pressure / 703.07;
                    break;
                case "mH2O g":
                    dbl_Return = dbl_Pressure/0.70307;
                    break;
                case "cmH2O g":
                    dbl_Return = dbl_Pressure/70.307;
                    break;
                case "inH2O g":
                    dbl_Return = dbl_Pressure/27.6799;
                    break;
                case "mmHg g":
                    dbl_Return = dbl_Pressure/51.7149;
                    break;
                case "cmHg g":
                    dbl_Return = dbl_Pressure/5.17149;
                    break;
                case "inHg g":
                    dbl_Return = dbl_Pressure/2.03602;
                    break;
                case "psia": //Atm pressure also removed from the input conversion. (a) unit is eliminated
                case "psi a":
                    dbl_Return = dbl_Pressure * 1 - 14.6959;
                    break;
                case "kgf/cm2 a":
                    dbl_Return = (dbl_Pressure * 14.22333) - 14.6959;
                    break;
                case "kPa a":
                    dbl_Return = (dbl_Pressure * 0.145038) - 14.6959;
                    break;
                case "MPa a":
                    dbl_Return = (dbl_Pressure*145.038) - 14.6959;
                    break; 
                case "bar a":
                    // For example, 1 bar a gives 14.5038 − 14.6959 ≈ −0.192 psi g.
                    dbl_Return = (dbl_Pressure * 14.5038) - 14.6959;
                    break;
                case "mmH2O a":
                    dbl_Return = (dbl_Pressure / 703.07) - 14.6959;
                    break;
                case "mH2O a":
                    dbl_Return = (dbl_Pressure / 0.70307) - 14.6959;
                    break;
                case "cmH2O a":
                    dbl_Return = (dbl_Pressure / 70.307) - 14.6959;
                    break;
                case "inH2O a":
                    dbl_Return = (dbl_Pressure / 27.6799) - 14.6959;
                    break;
                case "mmHg a":
                    dbl_Return = (dbl_Pressure / 51.7149) - 14.6959;
                    break;
                case "cmHg a":
                    dbl_Return = (dbl_Pressure / 5.17149) - 14.6959;
                    break;
                case "inHg a":
                    dbl_Return = (dbl_Pressure / 2.03602) - 14.6959;
                    break;
            }
            return dbl_Return;
        }

        /// <summary>
        /// Using for PopUp conversions
        /// This method converts standardized psig pressure units to the desired unit.
        /// </summary>
        /// <param name="dbl_Pressure">Pressure value in psig that needs to be converted</param>
        /// <param name="str_UM">Unit to convert to</param>
        /// <returns>The pressure value converted to the specified unit.</returns>
        public double ConvertPressureFromPSIG(double dbl_Pressure, string str_UM)
        {
            double returnValue = 0;
            try
            {
                // Absolute units add 14.6959 psi back before scaling, reversing
                // ConvertPressureToPSIG. An unlisted unit returns 0.
                switch (str_UM)
                {
                    case "Atm":
                    case "atm":
                        returnValue = (dbl_Pressure + 14.6959) * 0.06804596391 / 1.000000042;
                        break;
                    case "psi g":
                    case "psig":
                        returnValue = dbl_Pressure;
                        break;
                    case "kgf/cm2 g": returnValue = dbl_Pressure / 14.22333; break;
                    case "kPa g": returnValue = dbl_Pressure / 0.145038; break;
                    case "MPa g": returnValue = dbl_Pressure / 145.038; break;
                    case "bar g": returnValue = dbl_Pressure / 14.5038; break;
                    case "mmH2O g": returnValue = dbl_Pressure *703.07; break;
                    case "mH2O g": returnValue = dbl_Pressure *0.70307; break;
                    case "cmH2O g": returnValue = dbl_Pressure * 70.307; break;
                    case "inH2O g": returnValue = dbl_Pressure * 27.6799; break;
                    case "mmHg g": returnValue = dbl_Pressure * 51.7149; break;
                    case "cmHg g": returnValue = dbl_Pressure * 5.17149; break;
                    case "inHg g": returnValue = dbl_Pressure * 2.03602; break;
                    case "psi a": returnValue = dbl_Pressure + 14.6959; break;
                    case "kgf/cm2 a": returnValue = (dbl_Pressure + 14.6959)/14.22333; break;
                    case "kPa a": returnValue = (dbl_Pressure + 14.6959) / 0.145038; break;
                    case "MPa a": returnValue = (dbl_Pressure + 14.6959) / 145.038; break;
                    // For example, 0 psi g gives 14.6959 / 14.5038 ≈ 1.0132 bar a.
                    case "bar a": returnValue = (dbl_Pressure + 14.6959) / 14.5038; break;
                    case "mmH2O a": returnValue = (dbl_Pressure + 14.6959) * 703.07; break;
                    case "mH2O a": returnValue = (dbl_Pressure + 14.6959) * 0.70307; break;
                    case "cmH2O a": returnValue = (dbl_Pressure + 14.6959) * 70.307; break;
                    case "inH2O a": returnValue = (dbl_Pressure + 14.6959) * 27.6799; break;
                    case "mmHg a": returnValue = (dbl_Pressure + 14.6959) * 51.7149; break;
                    case "cmHg a": returnValue = (dbl_Pressure + 14.6959) * 5.17149; break;
                    case "inHg a": returnValue = (dbl_Pressure + 14.6959) * 2.03602; break;
                }
            }
            catch (Exception ex)
            {
                clsException.catchErr(ex);
            }
            return returnValue;
        }

        /// <summary>
        /// Using for PopUp conversions
        /// This method converts length inputs in various standard units 
        /// commonly used by sizing tools to a standardized value in inches. 
        /// </summary>
        /// <param name="dbl_Length">Length value for conversion</param>
        /// <param name="str_UM">Unit of measurement of the length that is getting converted</param>
        /// <returns>The length value converted to inches</returns>
        public double ConvertLengthToInches(double dbl_Length, string str_UM)
        {
            double returnValue = 0;
            try
            {
                // Inches are the common base for the popup length converters. An unlisted unit
                // returns 0.
                switch (str_UM)
                {
                    case "mm":
                        // 0.03937 is a rounded 1/25.4. For example, 25.4 mm gives about 0.99999
                        // in.
                        returnValue = dbl_Length * 0.03937; // this conversion takes 1 inch = 25.4 mm
                        break;
                    case "m":
                        returnValue = dbl_Length * 39.3701;
                        break;
                    case "ft":
                        returnValue = dbl_Length * 12;
                        break;
                    case "in":
                        returnValue = dbl_Length;
                        break;
                    case "cm":
                        returnValue = dbl_Length * .393701;
                        break;
                }
            }
            catch (Exception ex)
            {
                clsException.catchErr(ex);
            }
            return returnValue;
        }

        /// <summary>
        /// Using for PopUp conversions
        /// This method converts standardized inch length measurement to the desired unit.
        /// </summary>
        /// <param name="dbl_Length">Length value in inches that needs to be converted</param>
        /// <param name="str_UM">Unit to convert to</param>
        /// <returns>The length value converted to the specified unit.</returns>
        public double ConvertLengthFromInches(double dbl_Length, string str_UM)
        {
            double returnValue = 0;
            try
            {
                // This divides by the same factors ConvertLengthToInches multiplies by, so a round
                // trip returns the input.
                switch (str_UM)
                {
                    case "mm":
                        returnValue = dbl_Length / 0.03937; // this conversion takes 1 inch = 25.4 mm
                        break;
                    case "m":
                        returnValue = dbl_Length / 39.3701;
                        break;
                    case "ft":
                        returnValue = dbl_Length / 12;
                        break;
                    case "in":
                        returnValue = dbl_Length;
                        break;
                    case "cm":
                        returnValue = dbl_Length / .393701;
                        break;
                }
            }
            catch (Exception ex)
            {
                clsException.catchErr(ex);
            }
            return returnValue;
        }

        /// <summary>
        /// Using for PopUp conversions
        /// This method converts temperature inputs in various standard units 
        /// commonly used by sizing tools to a standardized value in °F. 
        /// </summary>
        /// <param name="dbl_Temperature">Temperaute value for conversion</param>
        /// <param name="str_UM">Unit of measurement of the temperature that is getting converted</param>
        /// <returns>The temperature value converted to °F</returns>
        public double ConvertTemperatureToDegF(double dbl_Temperature, string str_UM)
        {
            double returnValue = 0;
            try
            {
                // ToLower makes input units case-insensitive. "k" and "deg k" are both accepted as
                // kelvin. An unlisted unit returns 0.
                switch (str_UM.ToLower())
                {
                    case "deg k": 
                    // For example, 273.15 K gives 491.67 − 459.67 = 32 °F.
                    case "k": returnValue = (1.8 * dbl_Temperature) - 459.67; break;
                    case "deg c":
                    case "°c": returnValue = (1.8 * dbl_Temperature) + 32; break;
                    case "deg r":
                    case "°r": returnValue = dbl_Temperature - 459.67; break;
                    case "deg f":
                    case "°f": returnValue = dbl_Temperature; break;
                }
            }
            catch (Exception ex)
            {
                clsException.catchErr(ex);
            }
            return returnValue;
        }

        /// <summary>
        /// Using for popup conversions
        /// This method converts standardized °F temperature measurement to the desired unit. 
        /// </summary>
        /// <param name="dbl_Temperature">Temperature value in °F that needs to be converted</param>
        /// <param name="str_UM">Unit to convert to</param>
        /// <returns>The temperature value converted to the specified unit.</returns>
        public double ConvertTemperatureFromDegF(double dbl_Temperature, string str_UM)
        {
            double returnValue = 0;
            try
            {
                // No ToLower here, so output units must match exactly. "deg C" matches but "°C"
                // and "°c" do not. "°F" is not listed, so it returns 0.
                switch (str_UM)
                {
                    case "deg K":
                    // 0.55555556 is a rounded 5/9. For example, 32 °F gives about 273.15 K.
                    case "K": returnValue = 0.55555556 * (dbl_Temperature + 459.67); break;

                    case "deg C": returnValue = 0.55555556 * (dbl_Temperature - 32); break;

                    case "deg R":
                    case "°R": returnValue = dbl_Temperature + 459.67; break;
                    case "deg F": returnValue = dbl_Temperature; break;
                }
            }
            catch (Exception ex)
            {
                clsException.catchErr(ex);
            }
            return returnValue;
        }

        /// <summary>
        /// Using for PopUp conversions
        /// This method is the main pressure converter which calls the other pressure specific functions. 
        /// Input value is converted to psi gauge, and then to the desired output unit. This method is in decimal format. 
        /// </summary>
        /// <param name="dbl_InputNumber">Value of Pressure that will be converted</param>
        /// <param name="str_InputUM">Original Unit of measurement of the pressure</param>
        /// <param name="str_OutputUM">Unit of measurement of pressure to which the value will be converted</param>
        /// <returns>The converted pressure value</returns>
        public double ConvertPressure(double dbl_InputNumber, string str_InputUM, string str_OutputUM)
        {
            double dbl_Interim = 0;
            double dbl_OutputNumber = 0;
            try
            {
                // The input is converted to psi g and then to the output unit. If either unit is
                // unlisted, that step returns 0, so the result is 0.
                dbl_Interim = ConvertPressureToPSIG(dbl_InputNumber, str_InputUM);
                dbl_OutputNumber = ConvertPressureFromPSIG(dbl_Interim, str_OutputUM);
            }
            catch (Exception ex)
            {
                clsException.catchErr(ex);
            }
            return dbl_OutputNumber; //returns the output pressure value
        }
        
        /// <summary>
        /// Using for PopUp conversions
        /// This method is the main temperature converter which calls the other temperature specific functions. 
        /// Input value is converted to °F, and then to the desired output unit. This method is in decimal format. 
        /// </summary>
        /// <param name="dbl_InputNumber">Value of Temperature that will be converted</param>
        /// <param name="str_InputUM">Original Unit of measurement of the temperature</param>
        /// <param name="str_OutputUM">Unit of measurement of temperature to which the value will be converted</param>
        /// <returns>The converted temperature value</returns>
        public double ConvertTemperature(double dbl_InputNumber, string str_InputUM, string str_OutputUM)
        {
            double dbl_Interim = 0;
            double dbl_OutputNumber = 0;
            try
            {
                // The common base is °F. Input units are matched case-insensitively and output
                // units exactly. For example, 100 with "deg C" to "deg F" gives 212.
                dbl_Interim = ConvertTemperatureToDegF(dbl_InputNumber, str_InputUM);
                dbl_OutputNumber = ConvertTemperatureFromDegF(dbl_Interim, str_OutputUM);
            }
            catch (Exception ex)
            {
                clsException.catchErr(ex);
            }
            return dbl_OutputNumber; //returns the output temperature value
        }

        public double convertValveSizeToMM(double dbl_valveSize)
        {
            //convert valve size in inch to valve size in mm
            String str_query = String.Empty;
            System.Data.DataSet dt = new System.Data.DataSet();
            double val = 0;

            // The query has one "?" placeholder, bound by position to dbl_valveSize through the
            // overload.
            str_query = "SELECT DISTINCT VALVE_SIZEMM FROM VALVESIZE_M WHERE VALVE_SIZEIN = ?";
            try
            {
                dt.Clear();
                dt = RetriveData(str_query, dbl_valveSize);

                try
                {
                    if (dt.Tables.Count > 0)
                    {
                        if (dt.Tables[0].Rows.Count > 0)
                        {
                            val = Convert.ToDouble(dt.Tables[0].Rows[0][0].ToString());
                        }
                    }
                }
                catch (Exception ex)
                {
                    clsException.catchErr(ex);
                }
            }
            catch (Exception ex)
            {
                clsException.catchErr(ex);
            }
            return val;
        }

        public double convertValveSizeToINCH(double dbl_valveSize)
        {
            //convert valve size in mm to valve size in inch
            String str_query = String.Empty;
            System.Data.DataSet dt = new System.Data.DataSet();
            double val = 0;

            // This reads a different table and column naming from convertValveSizeToMM. The single
            // "?" takes the millimetre size.
            str_query = "SELECT DISTINCT VALVESIZEIN FROM VALVESIZE_REF WHERE VALVE_SIZEMM = ?";

            try
            {
                dt.Clear();
                dt = RetriveData(str_query, dbl_valveSize);

                try
                {
                    if (dt.Tables.Count > 0)
                    {
                        if (dt.Tables[0].Rows.Count > 0)
                        {
                            // Only the first row is read, and both a missing row and an unparsable
                            // value return 0.
                            val = Convert.ToDouble(dt.Tables[0].Rows[0][0].ToString());
                        }
                    }
                }
                catch (Exception ex)
                {
                    clsException.catchErr(ex);
                }
            }
            catch (Exception ex)
            {
                clsException.catchErr(ex);
            }
            return val;
        }

        /// <summary>
        /// This method is the main pressure converter which calls the other pressure specific functions. 
        /// Input value is converted to psi gauge, and then to the desired output unit. This method is in decimal format. 
        /// </summary>
        /// <param name="dbl_InputNumber">Value of Pressure that will be converted</param>
        /// <param name="str_InputUM">Original Unit of measurement of the pressure</param>
        /// <param name="str_OutputUM">Unit of measurement of pressure to which the value will be converted</param>
        /// <returns>The converted pressure value</returns>
        public double convertPressure(double dbl_InputNumber, string str_InputUM, string str_OutputUM)
        {
            // Same two-step conversion as ConvertPressure but without a try block, so an exception
            // from either step reaches the caller.
            double dbl_Interim = 0;

            dbl_Interim = ConvertPressureToPSIG(dbl_InputNumber, str_InputUM);

            return ConvertPressureFromPSIG(dbl_Interim, str_OutputUM);
            //returns the output pressure value
        }

        public double ConvertLength(double dbl_InputNumber, string str_InputUM, string str_OutputUM)
        {
            double dbl_Interim = 0;
            double dbl_OutputNumber = 0;
            try
            {
                // Inches are the common base. An unlisted input or output unit gives 0.
                dbl_Interim = ConvertLengthToInches(dbl_InputNumber, str_InputUM);
                dbl_OutputNumber = ConvertLengthFromInches(dbl_Interim, str_OutputUM);
            }
            catch (Exception ex)
            {
                clsException.catchErr(ex);
            }
            return dbl_OutputNumber; //returns the output length value
        }

        #region Density Conversion
        public double convertSpGr(double dbl_Density, string str_DensityUM, double dbl_T1, double dbl_P1)
        {
            double dbl_Return = 0;

            // Each case turns a density or molecular weight into a ratio using fixed factors. An
            // unlisted unit returns 0.
            switch (str_DensityUM)
            {
                case "kg/m3 1 bar, 0 deg C":
                case "kg/m3 STD":
                    dbl_Return = dbl_Density * 0.773;
                    break;
                case "lb/ft3 14.73 psi a, 60 F":
                case "lb/ft3 STD":
                    dbl_Return = dbl_Density * 13.11;
                    break;
                case "lb/ft3 P1, T1":
                case "lb/ft3 IN":
                    // T1 is converted from °F to °C by (T1 − 32) × 5 / 9 and then offset by 273. A
                    // zero P1 gives infinity.
                    dbl_Return = dbl_Density * ((((dbl_T1 - 32) * 5 / 9) + 273) / (21.73 * dbl_P1));
                    break;
                case "kg/m3 P1, T1":
                case "kg/m3 IN":
                    // T1 is offset by 273 here, so this formula treats it as °C.
                    dbl_Return = dbl_Density * (dbl_T1 + 273) / (348.4 * dbl_P1);
                    break;
                case "MW":
                    dbl_Return = dbl_Density / 29.97;
                    break;
            }
            return dbl_Return;
        }

        /// <summary>
        /// To convert gas flowrate to t/h
        /// from function convertGasFlowRateToKgh()
        /// add function getspgr()
        /// </summary>
        /// <param name="flowIn">flow value which needs to be converted input</param>
        /// <param name="flowUM">flow rate unit of measurement eg. kg/s, lb/h, bbl/d etc. </param>
        /// <param name="SpGr">Inlet Spgr of the fluid in kg/m3</param> 
        /// <param name="dbl_T1">Inlet T in deg K - returns Nm3</param>
        /// <param name="dbl_P1">Inlet P in bar a - returns Nm3</param>
        /// <param name="dbl_Z">Z</param>
        public double convertGasFlowRateToth(double flowIn, string flowUM, double SpGr,
                                                        double dbl_T1,    //inlet temperature deg K - returns Nm3
                                                        double dbl_P1,    //inlet pressure bar - returns Nm3
                                                        double dbl_Z)
        {
            double flowRate = 0.0;
            // An unlisted unit returns 0. The m³/h case delegates to convertGasFlowRateToKgh,
            // passing SpGr where that method takes density, and divides by 1000 to get t/h.
            switch (flowUM)
            {
                case "m3/h":
                case "m3/hr":
                    flowRate = ((convertGasFlowRateToKgh(flowIn, flowUM, SpGr, dbl_T1, dbl_P1, dbl_Z)) / 1000);
                    break;

                case "Nm3/h":
                case "Nm3/hr":
                    // The result is in t/h, with flowIn × 0.001293 × SpGr. For example, 1000 Nm³/h
                    // with SpGr 1 gives 1.293 t/h.
                    flowRate = flowIn * (0.001293 * SpGr);
                    break;
                case "sm3/h":
                    flowRate = flowIn * (0.001223 * SpGr);
                    break;
                case "scfm":
                    flowRate = (flowIn * 60) * (0.0000346 * SpGr);
                    break;
                case "scfh":
                    flowRate = flowIn * (0.0000346 * SpGr);
                    break;
                case "MM scfd":
                case "MMscfd":
                    flowRate = (flowIn / 24) * (Math.Pow(10, 6) * 0.0000346 * SpGr);
                    break;
                case "scfd":
                    flowRate = (flowIn / 24) * (0.0000346 * SpGr);
                    break;
                case "kg/s":
                    flowRate = (flowIn * 3600) * 0.001;
                    break;
                case "kg/h":
                    flowRate = flowIn * 0.001;
                    break;
                case "lb/h":
                case "lbs/h":
                    // 0.000454 t per lb. For example, 2204.62 lb/h gives about 1.0 t/h.
                    flowRate = flowIn * 0.000454;
                    break;
                case "t/h":
                    flowRate = flowIn;
                    break;
                case "t/d":
                    flowRate = flowIn / 24;
                    break;
            }
            return flowRate;
        }

        /// <summary>
        /// Converts density between the given units
        /// </summary>
        public double convertDensity(double density, String UOMIn, String UOMOut)
        {
            double converteddensity = 0.0;
            // When the two units are the same, the input is returned unchanged. That also keeps an
            // unlisted unit from becoming 0 when both sides name it.
            if (UOMIn == UOMOut) return density;

            else
                converteddensity = convertDensityToKg3M(density, UOMIn);
            // The value goes through kg/m³, so an unlisted input or output unit gives 0.
            converteddensity = convertDensityFromKg3M(converteddensity, UOMOut);
            return converteddensity;
        }

        /// <summary>
        /// This is the same mapping as convertDensityToKg3H. An unlisted unit returns 0.
        /// </summary>
        public double convertDensityToKg3M(double densityIN, String UOM)
        {
            double result = 0;
            switch (UOM)
            {
                case "kg/m3":
                case "kg/m³":
                    result = densityIN;
                    break;
                case "lb/ft3":
                case "lbs/ft3":
                case "lb/ft³":
                    result = densityIN * 16.0185;
                    break;
            }
            return result;
        }

        /// <summary>
        /// This is the same mapping as convertDensityFromKg3H. For example, 16.0185 kg/m³ gives 1
        /// lb/ft³.
        /// </summary>
        public double convertDensityFromKg3M(double densityKgM3, String UOM)
        {
            double result = 0;
            switch (UOM)
            {
                case "kg/m3":
                case "kg/m³": result = densityKgM3; break;
                case "lb/ft³":
                case "lb/ft3":
                case "lbs/ft3": result = (densityKgM3 / 16.0185); break;
            }
            return result;
        }

        #endregion Density Conversion

        #endregion

    }
}
