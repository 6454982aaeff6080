/*
 * Stand-in for NISTFluidLibrary, the fluid-property library (NIST reference fluid properties)
 * that the sizing engine calls when "NIST fluid" is ticked and for water/steam two-phase sizing.
 * It computes from a few constants per fluid (critical point, molar mass, acentric factor, Rackett
 * factor, ideal-gas heat capacity ratio) with corresponding-states relations: Lee-Kesler vapour
 * pressure, Pitzer virial compressibility for the vapour, Rackett volume for the liquid, Pitzer
 * latent heat, Lucas gas viscosity and Letsou-Stiel liquid viscosity. Water and steam take the
 * program's own IAPWS-IF97 steam tables and IAPWS 2008 viscosity (clmelvoLinVeriables) instead, so
 * this file is compiled into the program rather than into the Stubs library.
 * Unit sets: "SI" (K, MPa, m3/kg, kJ/kg, kg/m3), "Molar SI" (K, MPa, dm3/mol, J/mol, mol/dm3),
 * "E" (deg F, psia, ft3/lbm, Btu/lbm, lbm/ft3); viscosity is in cP in every set.
 * Input codes: "TP" (temperature, pressure), "TLiq"/"TVap" (saturated liquid/vapour at a
 * temperature), "PLiq"/"PVap"/"P" (saturated liquid/vapour at a pressure), "crit".
 * A fluid it does not know gives a text result naming it.
 */
using System;
using System.Collections.Generic;
using melvoLin;

namespace SSizing
{
    public class NISTFluidLibrary
    {
        private const double R = 8.314462618; // J/(mol K)

        private class Fluid
        {
            public double Tc, Pc, M, Omega, Zra, K; // K, MPa, g/mol, -, -, cp/cv
            public bool IsWater;
            public Fluid(double tc, double pc, double m, double omega, double zra, double k)
            {
                Tc = tc; Pc = pc; M = m; Omega = omega; Zra = zra; K = k;
            }
        }

        private static readonly Dictionary<string, Fluid> Fluids = new Dictionary<string, Fluid>(StringComparer.OrdinalIgnoreCase)
        {
            { "Water", new Fluid(647.096, 22.064, 18.015, 0.3443, 0.2338, 1.33) { IsWater = true } },
            { "Steam", new Fluid(647.096, 22.064, 18.015, 0.3443, 0.2338, 1.33) { IsWater = true } },
            { "Air", new Fluid(132.53, 3.786, 28.965, 0.0335, 0.2900, 1.40) },
            { "Nitrogen", new Fluid(126.19, 3.3958, 28.013, 0.0372, 0.2900, 1.40) },
            { "Oxygen", new Fluid(154.58, 5.043, 31.999, 0.0222, 0.2908, 1.395) },
            { "Hydrogen", new Fluid(33.145, 1.2964, 2.016, -0.219, 0.3218, 1.41) },
            { "Carbon Dioxide", new Fluid(304.13, 7.3773, 44.010, 0.2239, 0.2722, 1.29) },
            { "Methane", new Fluid(190.56, 4.5992, 16.043, 0.0114, 0.2892, 1.31) },
            { "Ethane", new Fluid(305.32, 4.8722, 30.069, 0.0995, 0.2808, 1.19) },
            { "Propane", new Fluid(369.89, 4.2512, 44.096, 0.1521, 0.2766, 1.13) },
            { "Ammonia", new Fluid(405.40, 11.333, 17.031, 0.2560, 0.2465, 1.31) }
        };

        /// <summary>
        /// Molar mass of the fluid last named in a call, used by UnitConvert between molar and
        /// mass units.
        /// </summary>
        private static double lastMolarMass = 0;

        private static Fluid Find(string fluid)
        {
            Fluid f;
            if (fluid == null || !Fluids.TryGetValue(fluid.Trim(), out f))
                return null;
            lastMolarMass = f.M;
            return f;
        }

        private static string Unknown(string fluid)
        {
            return "Fluid not found: " + fluid;
        }

        public object Calculate_Parameters(string property, string fluid, string inputCode, string units, double value1, double value2)
        {
            Fluid f = Find(fluid);
            if (f == null)
                return Unknown(fluid);
            string code = inputCode.ToLower();
            bool isE = units.ToUpper() == "E";
            bool isMolar = units.ToLower() == "molar si";
            // The state: temperature in K, pressure in MPa, and whether it is liquid.
            double T = 0, P = 0;
            bool isLiquid;
            if (code == "tp")
            {
                T = isE ? FromDegF(value1) : value1;
                P = isE ? value2 * 0.00689475729 : value2;
                isLiquid = T < f.Tc && P > VapourPressure(f, T);
            }
            else if (code.StartsWith("t"))
            {
                T = isE ? FromDegF(value1) : value1;
                P = VapourPressure(f, T);
                isLiquid = code != "tvap";
            }
            else
            {
                P = isE ? value1 * 0.00689475729 : value1;
                T = SaturationTemperature(f, P);
                isLiquid = code != "pvap";
            }
            if (double.IsNaN(T) || double.IsNaN(P))
                return "Outside the two-phase range of " + fluid;

            double volume = MolarVolume(f, T, P, isLiquid, code != "tp"); // m3/mol
            switch (property)
            {
                case "Vapour Pressure":
                    return isE ? VapourPressure(f, T) / 0.00689475729 : VapourPressure(f, T);
                case "Volume":
                    return isMolar ? volume * 1000 : isE ? volume / (f.M / 1000) * 16.0185 : volume / (f.M / 1000);
                case "Density":
                    return isMolar ? 1 / (volume * 1000) : isE ? f.M / 1000 / volume / 16.0185 : f.M / 1000 / volume;
                case "CompressibilityFactor":
                    return P * 1e6 * volume / (R * T);
                case "IsobaricHeatCapacity_Cp":
                    return Energy(f.IsWater ? Steam(clmelvoLinVeriables.CPBPT(ref P, ref T)) * f.M : R * f.K / (f.K - 1), f, isMolar, isE) / (isE ? 1.8 : 1);
                case "IsochoricHeatCapacity_CV":
                    return Energy(f.IsWater ? Steam(clmelvoLinVeriables.CVBPT(ref P, ref T)) * f.M : R / (f.K - 1), f, isMolar, isE) / (isE ? 1.8 : 1);
                case "Viscosity":
                    return f.IsWater ? Steam(clmelvoLinVeriables.VNUBPT(ref P, ref T)) : isLiquid ? LiquidViscosity(f, T) : GasViscosity(f, T);
                case "Enthalpy":
                    // Ideal-gas enthalpy from 0 K, less the latent heat for the liquid; water and
                    // steam from the steam tables (saturated at P for the saturation codes).
                    double h = f.IsWater ? Steam(code == "tp" ? clmelvoLinVeriables.HBPT(ref P, ref T) : isLiquid ? clmelvoLinVeriables.H1BP(ref P) : clmelvoLinVeriables.H2BP(ref P)) * f.M
                        : R * f.K / (f.K - 1) * T - (isLiquid ? LatentHeat(f, T) : 0);
                    return Energy(h, f, isMolar, isE);
                case "LatentHeat":
                    return Energy(f.IsWater ? (Steam(clmelvoLinVeriables.H2BP(ref P)) - Steam(clmelvoLinVeriables.H1BP(ref P))) * f.M : LatentHeat(f, T), f, isMolar, isE);
                default:
                    return "Property not available: " + property;
            }
        }

        /// <summary>
        /// The critical pressure ("crit").
        /// </summary>
        public object Pressure(string fluid, string inputCode, string units)
        {
            Fluid f = Find(fluid);
            if (f == null)
                return Unknown(fluid);
            if (inputCode.ToLower() != "crit")
                return "Input not available: " + inputCode;
            return units.ToUpper() == "E" ? f.Pc / 0.00689475729 : f.Pc;
        }

        /// <summary>
        /// The saturation temperature at a pressure ("PLiq", "PVap", "P").
        /// </summary>
        public object Temperature(string fluid, string inputCode, string units, double value1, double value2)
        {
            Fluid f = Find(fluid);
            if (f == null)
                return Unknown(fluid);
            bool isE = units.ToUpper() == "E";
            double T = SaturationTemperature(f, isE ? value1 * 0.00689475729 : value1);
            return isE ? (T - 273.15) * 1.8 + 32 : T;
        }

        /// <summary>
        /// Molar mass in g/mol.
        /// </summary>
        public object MolarMass(ref string fluid)
        {
            Fluid f = Find(fluid);
            if (f == null)
                return Unknown(fluid);
            return f.M;
        }

        /// <summary>
        /// Specific volume of the saturated liquid ("TLiq") or vapour ("TVap") at a temperature.
        /// </summary>
        public object Volume(ref string fluid, ref string inputCode, ref string units, double value1, double value2)
        {
            return Calculate_Parameters("Volume", fluid, inputCode, units, value1, value2);
        }

        /// <summary>
        /// Converts a value between units of one quantity; "D" (density) converts between
        /// mol/dm^3, kg/m^3 and lbm/ft^3 with the molar mass of the fluid last used.
        /// </summary>
        public static object UnitConvert(double value, string quantity, string fromUnit, string toUnit)
        {
            if (quantity.ToUpper() != "D")
                return "Quantity not available: " + quantity;
            double kgm3 = ToKgM3(value, fromUnit);
            return kgm3 / ToKgM3(1, toUnit);
        }

        private static double ToKgM3(double value, string unit)
        {
            switch (unit.ToLower())
            {
                case "mol/dm^3": return value * lastMolarMass;
                case "kg/m^3": return value;
                case "lbm/ft^3": return value * 16.0185;
                default: return double.NaN;
            }
        }

        private static double FromDegF(double t)
        {
            return (t - 32) / 1.8 + 273.15;
        }

        /// <summary>
        /// J/mol (Molar SI), kJ/kg (SI) or Btu/lbm (E), from J/mol.
        /// </summary>
        private static double Energy(double perMol, Fluid f, bool isMolar, bool isE)
        {
            if (isMolar)
                return perMol;
            double perKg = perMol / f.M;
            return isE ? perKg / 2.326 : perKg;
        }

        /// <summary>
        /// Lee-Kesler vapour pressure in MPa; NaN at or above the critical temperature.
        /// </summary>
        private static double VapourPressure(Fluid f, double T)
        {
            if (f.IsWater)
                return Steam(clmelvoLinVeriables.PBT(ref T));
            double Tr = T / f.Tc;
            if (Tr >= 1)
                return double.NaN;
            double f0 = 5.92714 - 6.09648 / Tr - 1.28862 * Math.Log(Tr) + 0.169347 * Math.Pow(Tr, 6);
            double f1 = 15.2518 - 15.6875 / Tr - 13.4721 * Math.Log(Tr) + 0.43577 * Math.Pow(Tr, 6);
            return f.Pc * Math.Exp(f0 + f.Omega * f1);
        }

        /// <summary>
        /// The temperature whose vapour pressure is P, by bisection; NaN above the critical
        /// pressure.
        /// </summary>
        private static double SaturationTemperature(Fluid f, double P)
        {
            if (f.IsWater)
                return Steam(clmelvoLinVeriables.TBP(ref P));
            if (P <= 0 || P >= f.Pc)
                return double.NaN;
            double lo = 0.3 * f.Tc, hi = f.Tc * 0.999999;
            for (int i = 0; i < 60; i++)
            {
                double mid = (lo + hi) / 2;
                if (VapourPressure(f, mid) < P) lo = mid; else hi = mid;
            }
            return (lo + hi) / 2;
        }

        /// <summary>
        /// Molar volume (m3/mol): Rackett for the liquid, the Pitzer second-virial correlation
        /// for the vapour and gas; water and steam from the steam tables (saturated liquid or
        /// vapour at P when saturated).
        /// </summary>
        private static double MolarVolume(Fluid f, double T, double P, bool isLiquid, bool saturated)
        {
            if (f.IsWater)
                return Steam(saturated ? (isLiquid ? clmelvoLinVeriables.V1BP(ref P) : clmelvoLinVeriables.V2BP(ref P)) : clmelvoLinVeriables.VBPT(ref P, ref T)) * f.M / 1000;
            double Tr = T / f.Tc, Pr = P / f.Pc;
            if (isLiquid)
                return R * f.Tc / (f.Pc * 1e6) * Math.Pow(f.Zra, 1 + Math.Pow(1 - Tr, 2.0 / 7.0));
            double B0 = 0.083 - 0.422 / Math.Pow(Tr, 1.6);
            double B1 = 0.139 - 0.172 / Math.Pow(Tr, 4.2);
            double Z = 1 + (B0 + f.Omega * B1) * Pr / Tr;
            return Z * R * T / (P * 1e6);
        }

        /// <summary>
        /// A steam-table value, NaN where the tables give none (-99999).
        /// </summary>
        private static double Steam(double value)
        {
            return value == -99999 ? double.NaN : value;
        }

        /// <summary>
        /// Pitzer latent heat of vaporisation, J/mol.
        /// </summary>
        private static double LatentHeat(Fluid f, double T)
        {
            double x = Math.Max(0, 1 - T / f.Tc);
            return R * f.Tc * (7.08 * Math.Pow(x, 0.354) + 10.95 * f.Omega * Math.Pow(x, 0.456));
        }

        /// <summary>
        /// Lucas low-pressure gas viscosity, cP.
        /// </summary>
        private static double GasViscosity(Fluid f, double T)
        {
            double Tr = T / f.Tc;
            double xi = 0.176 * Math.Pow(f.Tc / (Math.Pow(f.M, 3) * Math.Pow(f.Pc * 10, 4)), 1.0 / 6.0);
            double etaXi = 0.807 * Math.Pow(Tr, 0.618) - 0.357 * Math.Exp(-0.449 * Tr) + 0.340 * Math.Exp(-4.058 * Tr) + 0.018;
            return etaXi / xi * 1e-4;
        }

        /// <summary>
        /// Letsou-Stiel liquid viscosity, cP.
        /// </summary>
        private static double LiquidViscosity(Fluid f, double T)
        {
            double Tr = T / f.Tc;
            double xi = 2173.424 * Math.Pow(f.Tc, 1.0 / 6.0) / (Math.Sqrt(f.M) * Math.Pow(f.Pc * 1e6, 2.0 / 3.0));
            double etaXi = (1.5174 - 2.135 * Tr + 0.75 * Tr * Tr) * 1e-5 + f.Omega * (4.2552 - 7.674 * Tr + 3.4 * Tr * Tr) * 1e-5;
            return etaXi / xi * 1000;
        }
    }
}
