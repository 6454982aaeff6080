/*
 * Water and steam properties after IAPWS-IF97 (region 1: liquid, region 2: vapour, region 4:
 * saturation) and the dynamic viscosity after the IAPWS 2008 release. Pressure in MPa a,
 * temperature in K, enthalpy in kJ/kg, specific volume in m3/kg, density in kg/m3, heat
 * capacities in kJ/(kg K), viscosity in cP. Region 3 is not covered: above the saturation line
 * the vapour equation is used and below it the liquid equation. A value outside the range of the
 * equations (T 273.15 to 1073.15 K, p up to 100 MPa) gives -99999.
 */
using System;

namespace melvoLin
{
    public partial class clmelvoLinVeriables
    {
        #region Steam Tables (IAPWS-IF97)

        private const double R_Water = 0.461526;      // kJ/(kg K)
        private const double Tc_Water = 647.096;      // K
        private const double Pc_Water = 22.064;       // MPa
        private const double NoValue = -99999;

        private static readonly int[] I1 = { 0, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 1, 1, 1, 2, 2, 2, 2, 2, 3, 3, 3, 4, 4, 4, 5, 8, 8, 21, 23, 29, 30, 31, 32 };
        private static readonly int[] J1 = { -2, -1, 0, 1, 2, 3, 4, 5, -9, -7, -1, 0, 1, 3, -3, 0, 1, 3, 17, -4, 0, 6, -5, -2, 10, -8, -11, -6, -29, -31, -38, -39, -40, -41 };
        private static readonly double[] N1 = { 0.14632971213167, -0.84548187169114, -0.37563603672040e1, 0.33855169168385e1, -0.95791963387872, 0.15772038513228, -0.16616417199501e-1, 0.81214629983568e-3,
            0.28319080123804e-3, -0.60706301565874e-3, -0.18990068218419e-1, -0.32529748770505e-1, -0.21841717175414e-1, -0.52838357969930e-4, -0.47184321073267e-3, -0.30001780793026e-3,
            0.47661393906987e-4, -0.44141845330846e-5, -0.72694996297594e-15, -0.31679644845054e-4, -0.28270797985312e-5, -0.85205128120103e-9, -0.22425281908000e-5, -0.65171222895601e-6,
            -0.14341729937924e-12, -0.40516996860117e-6, -0.12734301741641e-8, -0.17424871230634e-9, -0.68762131295531e-18, 0.14478307828521e-19, 0.26335781662795e-22, -0.11947622640071e-22,
            0.18228094581404e-23, -0.93537087292458e-25 };

        private static readonly int[] J0_2 = { 0, 1, -5, -4, -3, -2, -1, 2, 3 };
        private static readonly double[] N0_2 = { -0.96927686500217e1, 0.10086655968018e2, -0.56087911283020e-2, 0.71452738081455e-1, -0.40710498223928, 0.14240819171444e1, -0.43839511319450e1, -0.28408632460772, 0.21268463753307e-1 };
        private static readonly int[] I2 = { 1, 1, 1, 1, 1, 2, 2, 2, 2, 2, 3, 3, 3, 3, 3, 4, 4, 4, 5, 6, 6, 6, 7, 7, 7, 8, 8, 9, 10, 10, 10, 16, 16, 18, 20, 20, 20, 21, 22, 23, 24, 24, 24 };
        private static readonly int[] J2 = { 0, 1, 2, 3, 6, 1, 2, 4, 7, 36, 0, 1, 3, 6, 35, 1, 2, 3, 7, 3, 16, 35, 0, 11, 25, 8, 36, 13, 4, 10, 14, 29, 50, 57, 20, 35, 48, 21, 53, 39, 26, 40, 58 };
        private static readonly double[] N2 = { -0.17731742473213e-2, -0.17834862292358e-1, -0.45996013696365e-1, -0.57581259083432e-1, -0.50325278727930e-1, -0.33032641670203e-4, -0.18948987516315e-3,
            -0.39392777243355e-2, -0.43797295650573e-1, -0.26674547914087e-4, 0.20481737692309e-7, 0.43870667284435e-6, -0.32277677238570e-4, -0.15033924542148e-2, -0.40668253562649e-1,
            -0.78847309559367e-9, 0.12790717852285e-7, 0.48225372718507e-6, 0.22922076337661e-5, -0.16714766451061e-10, -0.21171472321355e-2, -0.23895741934104e2, -0.59059564324270e-17,
            -0.12621808899101e-5, -0.38946842435739e-1, 0.11256211360459e-10, -0.82311340897998e1, 0.19809712802088e-7, 0.10406965210174e-18, -0.10234747095929e-12, -0.10018179379511e-8,
            -0.80882908646985e-10, 0.10693031879409, -0.33662250574171, 0.89185845355421e-24, 0.30629316876232e-12, -0.42002467698208e-5, -0.59056029685639e-25, 0.37826947613457e-5,
            -0.12768608934681e-14, 0.73087610595061e-28, 0.55414715350778e-16, -0.94369707241210e-6 };

        private static readonly double[] N4 = { 0, 0.11670521452767e4, -0.72421316703206e6, -0.17073846940092e2, 0.12020824702470e5, -0.32325550322333e7, 0.14915108613530e2,
            -0.48232657361591e4, 0.40511340542057e6, -0.23855557567849, 0.65017534844798e3 };

        private static readonly double[] H0_Visc = { 1.67752, 2.20462, 0.6366564, -0.241605 };
        private static readonly double[,] H1_Visc = {
            { 5.20094e-1, 2.22531e-1, -2.81378e-1, 1.61913e-1, -3.25372e-2, 0, 0 },
            { 8.50895e-2, 9.99115e-1, -9.06851e-1, 2.57399e-1, 0, 0, 0 },
            { -1.08374, 1.88797, -7.72479e-1, 0, 0, 0, 0 },
            { -2.89555e-1, 1.26613, -4.89837e-1, 0, 6.98452e-2, 0, -4.35673e-3 },
            { 0, 0, -2.57040e-1, 0, 0, 8.72102e-3, 0 },
            { 0, 1.20573e-1, 0, 0, 0, 0, -5.93264e-4 } };

        /// <summary>
        /// Derivatives of the dimensionless Gibbs energy of region 1 or 2 at (P, T), in the order
        /// g_pi, g_tau, g_pipi, g_tautau, g_pitau, with pi and tau returned alongside.
        /// </summary>
        private static double[] Gibbs(double P, double T, bool isLiquid)
        {
            double[] g = new double[7];
            if (isLiquid)
            {
                double pi = P / 16.53, tau = 1386.0 / T, a = 7.1 - pi, b = tau - 1.222;
                for (int i = 0; i < N1.Length; i++)
                {
                    double n = N1[i]; int I = I1[i], J = J1[i];
                    g[0] += -n * I * Math.Pow(a, I - 1) * Math.Pow(b, J);
                    g[1] += n * Math.Pow(a, I) * J * Math.Pow(b, J - 1);
                    g[2] += n * I * (I - 1) * Math.Pow(a, I - 2) * Math.Pow(b, J);
                    g[3] += n * Math.Pow(a, I) * J * (J - 1) * Math.Pow(b, J - 2);
                    g[4] += -n * I * Math.Pow(a, I - 1) * J * Math.Pow(b, J - 1);
                }
                g[5] = pi; g[6] = tau;
            }
            else
            {
                double pi = P, tau = 540.0 / T, b = tau - 0.5;
                g[0] = 1.0 / pi;
                g[2] = -1.0 / (pi * pi);
                for (int i = 0; i < N0_2.Length; i++)
                {
                    g[1] += N0_2[i] * J0_2[i] * Math.Pow(tau, J0_2[i] - 1);
                    g[3] += N0_2[i] * J0_2[i] * (J0_2[i] - 1) * Math.Pow(tau, J0_2[i] - 2);
                }
                for (int i = 0; i < N2.Length; i++)
                {
                    double n = N2[i]; int I = I2[i], J = J2[i];
                    g[0] += n * I * Math.Pow(pi, I - 1) * Math.Pow(b, J);
                    g[1] += n * Math.Pow(pi, I) * J * Math.Pow(b, J - 1);
                    g[2] += n * I * (I - 1) * Math.Pow(pi, I - 2) * Math.Pow(b, J);
                    g[3] += n * Math.Pow(pi, I) * J * (J - 1) * Math.Pow(b, J - 2);
                    g[4] += n * I * Math.Pow(pi, I - 1) * J * Math.Pow(b, J - 1);
                }
                g[5] = pi; g[6] = tau;
            }
            return g;
        }

        private static bool InRange(double P, double T)
        {
            return P > 0 && P <= 100 && T >= 273.15 && T <= 1073.15;
        }

        /// <summary>
        /// Liquid below the saturation temperature (below the critical temperature above the
        /// critical pressure), vapour at and above it.
        /// </summary>
        private static bool IsLiquid(double P, double T)
        {
            double P1 = P;
            double Ts = P >= Pc_Water ? Tc_Water : TBP(ref P1);
            return T < Ts;
        }

        /// <summary>
        /// The property of water at (P, T): 'v' specific volume, 'h' enthalpy, 'p' isobaric and
        /// 'c' isochoric heat capacity.
        /// </summary>
        private static double Property(char prop, double P, double T)
        {
            if (!InRange(P, T))
                return NoValue;
            return FromGibbs(prop, P, T, IsLiquid(P, T));
        }

        private static double FromGibbs(char prop, double P, double T, bool isLiquid)
        {
            double[] g = Gibbs(P, T, isLiquid);
            double pi = g[5], tau = g[6];
            switch (prop)
            {
                case 'v': return pi * g[0] * R_Water * T / (P * 1000.0);
                case 'h': return tau * g[1] * R_Water * T;
                case 'p': return -tau * tau * g[3] * R_Water;
                default: return R_Water * (-tau * tau * g[3] + Math.Pow(g[0] - tau * g[4], 2) / g[2]);
            }
        }

        /// <summary>
        /// Saturation temperature (K) at pressure P (MPa a).
        /// </summary>
        public static double TBP(ref double P)
        {
            if (!(P >= 611.213e-6 && P <= Pc_Water))
                return NoValue;
            double beta = Math.Pow(P, 0.25);
            double E = beta * beta + N4[3] * beta + N4[6];
            double F = N4[1] * beta * beta + N4[4] * beta + N4[7];
            double G = N4[2] * beta * beta + N4[5] * beta + N4[8];
            double D = 2 * G / (-F - Math.Sqrt(F * F - 4 * E * G));
            return (N4[10] + D - Math.Sqrt(Math.Pow(N4[10] + D, 2) - 4 * (N4[9] + N4[10] * D))) / 2;
        }

        /// <summary>
        /// Saturation pressure (MPa a) at temperature T (K).
        /// </summary>
        public static double PBT(ref double T)
        {
            if (!(T >= 273.15 && T <= Tc_Water))
                return NoValue;
            double theta = T + N4[9] / (T - N4[10]);
            double A = theta * theta + N4[1] * theta + N4[2];
            double B = N4[3] * theta * theta + N4[4] * theta + N4[5];
            double C = N4[6] * theta * theta + N4[7] * theta + N4[8];
            return Math.Pow(2 * C / (-B + Math.Sqrt(B * B - 4 * A * C)), 4);
        }

        /// <summary>
        /// Enthalpy of saturated liquid at temperature T.
        /// </summary>
        public static double H1BT(ref double T)
        {
            double P = PBT(ref T);
            return P == NoValue ? NoValue : FromGibbs('h', P, T, true);
        }

        /// <summary>
        /// Enthalpy of saturated liquid at pressure P.
        /// </summary>
        public static double H1BP(ref double P)
        {
            return Saturated('h', P, true);
        }

        /// <summary>
        /// Enthalpy of saturated vapour at pressure P.
        /// </summary>
        public static double H2BP(ref double P)
        {
            return Saturated('h', P, false);
        }

        /// <summary>
        /// Specific volume of saturated liquid at pressure P.
        /// </summary>
        public static double V1BP(ref double P)
        {
            return Saturated('v', P, true);
        }

        /// <summary>
        /// Specific volume of saturated vapour at pressure P.
        /// </summary>
        public static double V2BP(ref double P)
        {
            return Saturated('v', P, false);
        }

        private static double Saturated(char prop, double P, bool isLiquid)
        {
            double Ts = TBP(ref P);
            if (Ts == NoValue || Ts < 273.15)
                return NoValue;
            return FromGibbs(prop, P, Ts, isLiquid);
        }

        /// <summary>
        /// Specific volume at pressure P and temperature T.
        /// </summary>
        public static double VBPT(ref double P, ref double T)
        {
            return Property('v', P, T);
        }

        /// <summary>
        /// Enthalpy at pressure P and temperature T.
        /// </summary>
        public static double HBPT(ref double P, ref double T)
        {
            return Property('h', P, T);
        }

        /// <summary>
        /// Density at pressure P and temperature T.
        /// </summary>
        public static double DBPT(ref double P, ref double T)
        {
            double v = Property('v', P, T);
            return v == NoValue ? NoValue : 1.0 / v;
        }

        /// <summary>
        /// Isobaric heat capacity at pressure P and temperature T.
        /// </summary>
        public static double CPBPT(ref double P, ref double T)
        {
            return Property('p', P, T);
        }

        /// <summary>
        /// Isochoric heat capacity at pressure P and temperature T.
        /// </summary>
        public static double CVBPT(ref double P, ref double T)
        {
            return Property('c', P, T);
        }

        /// <summary>
        /// Temperature at pressure P and enthalpy h: the saturation temperature inside the wet
        /// region, otherwise found by bisection on the liquid or vapour enthalpy.
        /// </summary>
        public static double TBPH(ref double P, ref double h)
        {
            if (!(P > 0 && P <= 100))
                return NoValue;
            double Ts = P >= Pc_Water ? Tc_Water : TBP(ref P);
            if (Ts == NoValue)
                return NoValue;
            if (P < Pc_Water && h >= Saturated('h', P, true) && h <= Saturated('h', P, false))
                return Ts;
            double lo = 273.15, hi = 1073.15;
            if (Property('h', P, lo) > h || Property('h', P, hi) < h)
                return NoValue;
            for (int i = 0; i < 60; i++)
            {
                double mid = (lo + hi) / 2;
                if (Property('h', P, mid) < h) lo = mid; else hi = mid;
            }
            return (lo + hi) / 2;
        }

        /// <summary>
        /// Specific volume at pressure P and enthalpy h; inside the wet region the volume of the
        /// mixture with the quality that h gives.
        /// </summary>
        public static double VBPH(ref double P, ref double h)
        {
            if (P > 0 && P < Pc_Water)
            {
                double hf = Saturated('h', P, true), hg = Saturated('h', P, false);
                if (hf != NoValue && h >= hf && h <= hg)
                {
                    double x = (h - hf) / (hg - hf);
                    return VBPX(ref P, ref x);
                }
            }
            double T = TBPH(ref P, ref h);
            return T == NoValue ? NoValue : Property('v', P, T);
        }

        /// <summary>
        /// Specific volume of the wet mixture at pressure P with quality X (0 = saturated liquid,
        /// 1 = saturated vapour).
        /// </summary>
        public static double VBPX(ref double P, ref double X)
        {
            double vf = Saturated('v', P, true), vg = Saturated('v', P, false);
            if (vf == NoValue || vg == NoValue)
                return NoValue;
            return vf + X * (vg - vf);
        }

        /// <summary>
        /// Dynamic viscosity (cP) at pressure P and temperature T, after IAPWS 2008 without the
        /// critical enhancement.
        /// </summary>
        public static double VNUBPT(ref double P, ref double T)
        {
            double rho = DBPT(ref P, ref T);
            if (rho == NoValue)
                return NoValue;
            double Tr = T / Tc_Water, rhor = rho / 322.0;
            double sum0 = 0;
            for (int i = 0; i < 4; i++)
                sum0 += H0_Visc[i] / Math.Pow(Tr, i);
            double mu0 = 100 * Math.Sqrt(Tr) / sum0;
            double sum1 = 0;
            for (int i = 0; i < 6; i++)
                for (int j = 0; j < 7; j++)
                    sum1 += H1_Visc[i, j] * Math.Pow(1 / Tr - 1, i) * Math.Pow(rhor - 1, j);
            double mu1 = Math.Exp(rhor * sum1);
            // The product is in micro Pa s; 1000 micro Pa s make one cP.
            return mu0 * mu1 / 1000.0;
        }

        #endregion
    }
}
