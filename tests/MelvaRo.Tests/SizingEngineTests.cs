using System;
using System.Data;
using System.IO;
using melvoLin;
using SSizing;
using Xunit;
using static SSizing.Sizing_DataStructures;

namespace MelvaRo.Tests
{
    /// <summary>
    /// The sizing engine's entry points on the seed data, with the inputs filled the way
    /// frmSizingSelection fills them for one service condition (SetDataFromUserSelection), and the
    /// Cv worked out by hand after IEC 60534-2-1. Pressures in bar a, temperatures in deg C (the
    /// engine adds 273.2), a 4" schedule 40 line.
    /// </summary>
    public class SizingEngineTests
    {
        private sizingDataFromUserInput ui;
        private sizingDataFromDatabase db;
        private sizingParameters sp;
        private defaultData dd = new defaultData { defaultPreliminaryFL = 0.75, language = "English", languageID = 1 };
        private readonly clsGetObjectsClass engine = new clsGetObjectsClass();

        public SizingEngineTests()
        {
            clmelvoLinVeriables.GetclmelvoLinVariablesInstance();
            clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage = string.Empty;
            clmelvoLinVeriables.objclmelvoLinVariables.sProjectFilePath = Path.Combine(Path.GetTempPath(), "SizingEngineTests.ssp");
            clmelvoLinVeriables.objclmelvoLinVariables.dtExcel = new DataTable();
            clmelvoLinVeriables.objclmelvoLinVariables.iConditionCount = 1;
            clmelvoLinVeriables.bISNISTChecked = false;
            clmelvoLinVeriables.bISPulpChecked = false;
        }

        /// <summary>
        /// A Cv sizing of condition 1. An empty valve line is the initial calculation (FL 0.75,
        /// xT 0.4); "Series 248" is the seeded 4" ball valve, rated Cv 800.
        /// </summary>
        private void Condition(string sFluidType, string sFluidName, double dFluidId, string sValveLine, double P1, double P2, double T1, double flow, string sFlowUnit)
        {
            ui = new sizingDataFromUserInput
            {
                ServiceoCondition = 1, ServiceCondName = "Max", calculationType = "Cv", calculationTypeID = 101, isCalculatePressureDrop = true,
                brandID = 101, valveLine = sValveLine, trimType = "Equal Percentage", trimTypeID = 102, rating = "150", ratingID = 101,
                bodyMaterial = "WCB", bodyMaterialID = 101, fluidType = sFluidType, fluidName = sFluidName,
                pressureUnit = "bar a", vaporPressureUnit = "bar a", temperatureUnit = "deg C", velocityUnit = "m/s", densityUnit = "MW",
                valveSizeUnit = "in", OdWalluom = "in", inletPipeSize = 4, outletPipeSize = 4, inletPipeSizeId = 105, outletPipeSizeId = 105,
                inletPipeOD = 4.5, outletPipeOD = 4.5, inletPipeWallThickness = 0.237, outletPipeWallThickness = 0.237,
                inletPipeScheduleId = 102, outletPipeScheduleId = 102
            };
            if (sValveLine != "")
            {
                ui.valveLineID = ui.valveModelID = 248;
                ui.valveSize = 4;
                ui.valveSizeID = 105;
                ui.ratedCV = 800;
            }
            db = new sizingDataFromDatabase { fluidID = dFluidId };
            db.flowType = engine.clsGetLiquidDataFromDatabase_Instance().GetFlowType_FromDatabase(sFlowUnit, sFluidType == "Liquid" ? "LIQUIDFLOW" : "GASFLOW");
            sp = new sizingParameters { P1 = P1, P2 = P2, T1 = T1, Q = flow, W = flow, QUnit = sFlowUnit, WUnit = sFlowUnit };
        }

        /// <summary>Water from the steam tables, as the screen fills the property boxes.</summary>
        private void Water()
        {
            engine.clsPvCalculation_Instance().Calculate_ThermoDynamicProperties("Water", 38, "deg C", "bar a", 5, sp.P1, sp.T1, ref sp.Pv, ref sp.Pc, ref sp.Gf, ref sp.Viscosity, false);
        }

        /// <summary>Gas properties typed in by molecular weight (cboGasProperty index 0).</summary>
        private void TypedGas(double Mw, double k, double Z)
        {
            sp.IsMolecularWeightAvail = true;
            sp.Mw = sp.Gg = sp.rho = Mw;
            sp.k = k;
            sp.Z = Z;
        }

        [Fact]
        public void LiquidPropertiesComeFromTheDatabaseCorrelations()
        {
            double Pv = 0, Pc = 0, Gf = 0, viscosity = 0;
            engine.clsPvCalculation_Instance().Calculate_ThermoDynamicProperties("Propane", 30, "deg C", "bar a", 1, 10, 20, ref Pv, ref Pc, ref Gf, ref viscosity, false);
            // Propane (Tc 369.8 K, Pc 4248 kPa, omega 0.152, ZRA 0.2766) at Tr = 293.2/369.8 = 0.7929:
            // Lee-Kesler Pv = Pc*exp(f0 + omega*f1) = 8.42 bar; Rackett rho = Pc*Mw/(R*Tc)*ZRA^-(1+(1-Tr)^(2/7)) = 500 kg/m3;
            // viscosity A*exp(B/T) through 0.21 cP at 233.15 K and 0.06 cP at 366.5 K = 0.104 cP.
            Assert.Equal(8.42, Pv, 2);
            Assert.Equal(42.48, Pc, 2);
            Assert.Equal(0.500, Gf, 3);
            Assert.Equal(0.104, viscosity, 3);
            // Water at 250 bar a is above its critical pressure, so a saturated temperature has no
            // saturated volume: no density (NaN), which the screen shows as an empty box.
            engine.clsPvCalculation_Instance().Calculate_ThermoDynamicProperties("Water", 38, "deg C", "bar a", 5, 250, 370, ref Pv, ref Pc, ref Gf, ref viscosity, true);
            Assert.True(double.IsNaN(Gf));
            // Steam (39) takes its density from the steam tables as water does: IF97 at 1 MPa, 523.2 K, 4.296 kg/m3.
            engine.clsPvCalculation_Instance().Calculate_ThermoDynamicProperties("Steam", 39, "deg C", "bar a", 3, 10, 250, ref Pv, ref Pc, ref Gf, ref viscosity, false);
            Assert.Equal(0.0043, Gf, 4);
        }

        [Fact]
        public void LiquidCvOfTheSeededValveReadsTravelAndFlFromItsCurves()
        {
            Condition("Liquid", "Water", 38, "Series 248", 10, 9, 20, 100, "m3/h");
            Water();
            engine.clsLiquidSizingCalculations_Instance().CalculateSizingParameters(ref ui, ref db, ref sp, ref dd);
            // Gf 0.9986 (steam tables, 20 C); not choked: Cv = Q/N1 * sqrt(Gf/dP) = 100/0.865 * sqrt(0.9986/1) = 115.5.
            Assert.Equal(115.5, sp.Cv, 1);
            Assert.False(sp.IsChoked);
            // 115.5/800 = 14.4 % of rated Cv: curve 1 gives 40 + 10*(14.44-13)/(20-13) = 42.1 % travel, FL 0.83 - 0.03*0.21 = 0.824.
            Assert.Equal(42.1, sp.PctTravel, 1);
            Assert.Equal(0.824, sp.FL, 3);
            Assert.Equal(string.Empty, clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage);
        }

        [Fact]
        public void ChokedLiquidUsesTheVapourPressureLimit()
        {
            Condition("Liquid", "Water", 38, "", 10, 1, 20, 100, "m3/h");
            Water();
            engine.clsLiquidSizingCalculations_Instance().CalculateSizingParameters(ref ui, ref db, ref sp, ref dd);
            // Ff = 0.96 - 0.28*sqrt(0.0235/220.6) = 0.957; dPmax = 0.75^2*(10 - 0.957*0.0235) = 5.61 < 9 bar: choked,
            // Cv = Q/(N1*FL) * sqrt(Gf/(P1 - Ff*Pv)) = 100/(0.865*0.75) * sqrt(0.9986/9.978) = 48.8.
            Assert.True(sp.IsChoked);
            Assert.Equal(48.8, sp.Cv, 1);
        }

        [Fact]
        public void ViscousLiquidCvIsTheFirstThirtyPercentStepThatFits()
        {
            Condition("Liquid", "Water", 38, "Series 248", 10, 9, 20, 5, "m3/h");
            Water();
            sp.Viscosity = 10000;
            engine.clsLiquidSizingCalculations_Instance().CalculateSizingParameters(ref ui, ref db, ref sp, ref dd);
            // Turbulent C = 5/0.865 * sqrt(0.9986/1) = 5.776; IEC 60534-2-1 tries Ci = 1.3^n C and keeps the first with
            // C/FR(Ci) <= Ci: at n = 7 (36.2) Rev = 5.9, FR = 0.143 and C/FR = 40.4 is too big; at n = 8 (47.1) C/FR = 41.4 fits.
            Assert.Equal(47.1, sp.Cv, 1);
        }

        [Fact]
        public void LiquidOutletPressureSolveMeetsTheGivenCv()
        {
            Condition("Liquid", "Water", 38, "", 10, 0, 20, 100, "m3/h");
            Water();
            ui.calculationType = "P2";
            sp.Cv = 60;
            engine.clsLiquidSizingCalculations_Instance().CalculateSizingParameters(ref ui, ref db, ref sp, ref dd);
            // dP = Gf*(Q/(N1*Cv))^2 = 0.9986*(100/(0.865*60))^2 = 3.71 bar: P2 = 6.29 bar a, found to within 1 % of the Cv.
            Assert.InRange(sp.P2, 6.2, 6.4);
        }

        [Fact]
        public void GasCvWithRevisedNoiseWritesTheNoiseWorkbook()
        {
            string sWorkbook = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "1.xlsx");
            File.Delete(sWorkbook);
            Condition("Gas", "Air", 21, "", 10, 8, 20, 5000, "kg/h");
            TypedGas(28.97, 1.4, 1);
            ui.isRevisedNoiseCalculation = true;
            engine.clsGasSizingCalculations_Instance().CalculateSizingParameters(ref ui, ref db, ref sp, ref dd, false);
            // rho1 = 28.97/8.314 * 1000/293.2 = 11.884 kg/m3; x = 0.2 < Fk*xT = 0.4: Y = 1 - 0.2/(3*0.4) = 0.8333,
            // Cv = W/(N6*Y*sqrt(x*P1*rho1)) = 5000/(27.3*0.8333*sqrt(0.2*10*11.884)) = 45.1 (the engine's N6 = 27.3).
            Assert.False(sp.IsChoked);
            Assert.Equal(45.1, sp.Cv, 1);
            Assert.InRange(sp.SL, 40, 120);
            Assert.True(File.Exists(sWorkbook));
            File.Delete(sWorkbook);
        }

        [Fact]
        public void GasInletPressureSolveGivesTheNoiseAtThatPressure()
        {
            Condition("Gas", "Air", 21, "", 0, 8, 20, 5000, "kg/h");
            TypedGas(28.97, 1.4, 1);
            ui.calculationType = "P1";
            sp.Cv = 45.1;
            engine.clsGasSizingCalculations_Instance().CalculateSizingParameters(ref ui, ref db, ref sp, ref dd, false);
            // The Cv sized above at 10 bar a: the solved P1 lies near it, and the noise is taken there.
            Assert.InRange(sp.P1, 9.5, 10.5);
            Assert.InRange(sp.SL, 40, 120);
        }

        [Fact]
        public void MultistageNoiseTakesTheLastStageFromTheGivenCoefficients()
        {
            double M2, Mo, SL, MseatDia, SLInitial;
            // Air 10 -> 4 bar a, 5000 kg/h through cage type 110, Cv 45 of rated 100, a 4" schedule 40 outlet (m): the last
            // stage takes Cn = rated Cv, Pn = sqrt((P1*C/(1.155*Cn))^2 + P2^2) = 558 kPa, regime I, LpAe,1m 80.5 dB(A).
            new Sizing_Aerodynamic_IEC_2010_11().AerodynamicNoise_MultiStage_IEC60534_8_3(1, 0.9, 248, 0, "Series 248", 0, 0, 0, 0, "", "150", 11.88, 4.75, 0.9,
                101325, 1e6, 4e5, 5000 / 3600.0, 293.15, 1.4, 28.97, 0.1143, 0.00602, "40", 45, 100, 101.6, 0.1016, 0.1016, 0.1023, 0.1023, "in", 0, 0,
                out M2, out Mo, out SL, 2, out MseatDia, out SLInitial, 0.3, 105, 0, 0, 2, 110, 101, 0, 343, 1, 1, "Max");
            Assert.Equal(80.5, SL, 1);
            // A multistage cage other than 110 (105, three stages) has the same last stage: same density and jet, same level.
            new Sizing_Aerodynamic_IEC_2010_11().AerodynamicNoise_MultiStage_IEC60534_8_3(1, 0.9, 248, 0, "Series 248", 0, 0, 0, 0, "", "150", 11.88, 4.75, 0.9,
                101325, 1e6, 4e5, 5000 / 3600.0, 293.15, 1.4, 28.97, 0.1143, 0.00602, "40", 45, 100, 101.6, 0.1016, 0.1016, 0.1023, 0.1023, "in", 0, 0,
                out M2, out Mo, out SL, 2, out MseatDia, out SLInitial, 0.3, 105, 0, 0, 2, 105, 101, 0, 343, 1, 1, "Max");
            Assert.Equal(80.5, SL, 1);
            // Water 10 -> 6 bar a, 100 m3/h, Cv 60, FL 0.9, a 4" schedule 40 outlet (mm), cage type 110 (none of the
            // staged cages 103-107, whose per-stage seat rings the method is not given); Fd 0.3 stands for a
            // multi-hole trim of 1/Fd^2 = 11.1 holes, so the jet diameter is 0.0046*0.3*sqrt(60*0.9) = 10.1 mm.
            double Lp = new Sizing_Hydrodynamic_IEC_2015_09().Calculate_HydrodynamicNoiseISAMultiStage_IEC60534_2015_09(0, 100, 1, 998, 998, 0.9, 2340, 1e6,
                6e5, 114.3, 114.3, 6.02, 60, 100, 101.6, 102.3, 102.3, 0, 0, 2, 0.3, 110, 1);
            Assert.Equal(59.8, Lp, 1);
        }

        [Fact]
        public void ChokedGasTakesTheTerminalPressureRatio()
        {
            Condition("Gas", "Air", 21, "", 10, 4, 20, 5000, "kg/h");
            TypedGas(28.97, 1.4, 1);
            engine.clsGasSizingCalculations_Instance().CalculateSizingParameters(ref ui, ref db, ref sp, ref dd, false);
            // x = 0.6 > Fk*xT = 0.4: choked, Y = 0.667, Cv = 5000/(0.667*27.3*sqrt(0.4*10*11.884)) = 39.8.
            Assert.True(sp.IsChoked);
            Assert.Equal(39.8, sp.Cv, 1);
        }

        [Fact]
        public void GasOutletAboveNineTenthsOfSonicTakesTheBackPressure()
        {
            Condition("Gas", "Air", 21, "", 10, 2, 20, 40000, "kg/h");
            TypedGas(28.97, 1.4, 1);
            engine.clsGasSizingCalculations_Instance().CalculateSizingParameters(ref ui, ref db, ref sp, ref dd, false);
            // Air, 10 -> 2 bar a, 293.2 K (527.76 R), 40000 kg/h = 88185 lb/h in the 4" line, R = 1545.4/28.97 = 53.345 ft lbf/lb R:
            // v1 = 16.0185/11.884 = 1.3479 ft3/lb, v2 = v1*(10/2)^(1/1.4) = 4.2551 ft3/lb, T2 = 144*29.008*v2/R = 333.2 R, sonic
            // sqrt(32.17*1.4*R*T2) = 894.7 ft/s; the outlet 3.0558*88185*v2/(4^2*60) = 1194 ft/s is above 0.9 of it, so P2 is
            // raised to where v2 = 0.9*894.7*60*4^2/(3.0558*88185) = 2.869 ft3/lb: P2 = 145.04/(2.869/1.3479)^1.4 = 50.38 psia
            // = 3.473 bar a, and the outlet is rerun there: T2 = 390.1 R, sonic 968.1 ft/s, Mach 0.9*894.7/968.1.
            Assert.Equal(3.473, sp.P2, 3);
            Assert.Equal(968.1, sp.VSonic, 1);
            Assert.Equal(0.832, sp.OutletMach, 3);
            // Inlet 3.0558*88185*1.3479/(4^2*60) = 378.3 ft/s against sqrt(32.17*1.4*R*527.76) = 1126.0 ft/s.
            Assert.Equal(0.336, sp.InletMach, 3);
            // The inlet density is still the 11.884 kg/m3 of the inlet state, not a figure scaled by 1/16.0185.
            Assert.Equal(11.884, sp.rho1, 3);
        }

        [Fact]
        public void GasVelocityLimitIsComparedInTheVelocitiesUnit()
        {
            Condition("Gas", "Air", 21, "", 10, 8, 20, 20000, "kg/h");
            TypedGas(28.97, 1.4, 1);
            engine.clsGasSizingCalculations_Instance().CalculateSizingParameters(ref ui, ref db, ref sp, ref dd, false);
            // Gas velocities are in ft/s: v2 = 1.3479*(10/8)^(1/1.4) = 1.5810 ft3/lb, outlet 3.0558*44092*1.5810/(4^2*60)
            // = 221.9 ft/s, under 0.33 of sonic (T2 = 495.2 R, 1090.7 ft/s) = 359.9 ft/s, though above its 109.7 in m/s.
            Assert.Equal(221.9, sp.OutletVelocity, 1);
            Assert.False(sp.IsVelocityExceed);
        }

        [Fact]
        public void GasOutletPressureSolveBySpecificGravityTakesTheGravity()
        {
            Condition("Gas", "Air", 21, "", 20, 0, 20, 100000, "scfh");
            sp.IsSpecificGravityAvail = true;
            sp.Gg = sp.Z = 1;
            sp.k = 1.4;
            ui.densityUnit = "G";
            ui.calculationType = "P2";
            sp.Cv = 15;
            engine.clsGasSizingCalculations_Instance().CalculateSizingParameters(ref ui, ref db, ref sp, ref dd, false);
            // 100000 scfh at SG 1 = 3.46 t/h; the outlet pressure equation Cv = W*sqrt(293*Z/(x*28.97*SG))/(Fp*P1*Y*0.0948),
            // Y = 1 - x/(3*Fk*0.84*FL^2), gives x = 0.2045 for Cv 15: P2 = 20*(1 - 0.2045) = 15.9 bar a.
            Assert.Equal(15.9, sp.P2, 1);
        }

        [Fact]
        public void SteamCvTakesItsDensityFromTheSteamTables()
        {
            Condition("Steam", "Steam", 39, "", 10, 8, 250, 5000, "kg/h");
            engine.clsGasSizingCalculations_Instance().CalculateSizingParameters(ref ui, ref db, ref sp, ref dd, false);
            // IF97 at 1 MPa, 523.2 K: v = 0.2328 m3/kg, rho1 = 4.296; superheated: k = 1.315, Fk = 0.939;
            // Y = 1 - 0.2/(3*0.939*0.4) = 0.8226, Cv = 5000/(27.3*0.8226*sqrt(0.2*10*4.296)) = 76.0.
            Assert.Equal(4.296, sp.rho1, 3);
            Assert.Equal(76.0, sp.Cv, 1);
        }

        [Fact]
        public void TwoPhaseCvAddsThePhasesCvsTimesTheVolumeRatioCorrection()
        {
            // The liquid and gas runs of condition 1 stored Cv 20 and 30 (frmSizingSelection.LiquidSizingCalculation/.GasSizingCalculation).
            clmelvoLinVeriables._SizingInputLiquidCVForTwoPhase[0] = 20;
            clmelvoLinVeriables._SizingInputGasCVForTwoPhase[0] = 30;
            Condition("Two Phase", null, 0, "", 100, 80, 60, 500, "scfh");
            ui.pressureUnit = ui.vaporPressureUnit = "psi a";
            ui.temperatureUnit = "deg F";
            db.flowType = engine.clsGetLiquidDataFromDatabase_Instance().GetFlowType_FromDatabase("gpm", "STEAMFLOW");
            sp.TwoPhaseLiqFluidName = "Water";
            sp.TwoPhaseGasFluidName = "Air";
            sp.QUnit = sp.FlowWliqUnit = "gpm";
            sp.FlowWgasUnit = "scfh";
            sp.FlowWgas = 500;
            sp.FlowWliq = 10;
            sp.FlowWtotal = 510;
            sp.Pv = 0.26;
            sp.Pc = 3200;
            sp.Gf = 1;
            sp.Gg = sp.Mw = 28.97;
            sp.Z = 1;
            sp.k = 1.4;
            sp.IsMolecularWeightAvail = true;
            engine.clsTwoPhaseSizingCalculations_Instance().CalculateSizingParameters(ref ui, ref db, ref sp, ref dd, 0);
            // Vr = 500 scfh/(284*10 gpm*100 psia/519.76 R + 500) = 0.4778; Fm between 0.4 (0.18) and 0.5 (0.17) = 0.1722;
            // Cv = (20 + 30)*(1 + 0.1722) = 58.6.
            Assert.Equal(0.4778, sp.Vr, 4);
            Assert.Equal(58.6, sp.Cv, 1);
        }

        [Fact]
        public void TwoPhaseMostlyGasTakesTheSonicVelocityOfTheGas()
        {
            Condition("Two Phase", null, 0, "", 100, 80, 60, 50000, "scfh");
            ui.pressureUnit = ui.vaporPressureUnit = "psi a";
            ui.temperatureUnit = "deg F";
            db.flowType = engine.clsGetLiquidDataFromDatabase_Instance().GetFlowType_FromDatabase("gpm", "STEAMFLOW");
            sp.TwoPhaseLiqFluidName = "Water";
            sp.TwoPhaseGasFluidName = "Air";
            sp.QUnit = sp.FlowWliqUnit = "gpm";
            sp.FlowWgasUnit = "scfh";
            sp.FlowWgas = 50000;
            sp.FlowWliq = 1;
            sp.FlowWtotal = 50001;
            sp.Pv = 0.26;
            sp.Pc = 3200;
            sp.Gf = 1;
            sp.Gg = sp.Mw = 28.97;
            sp.Z = 1;
            sp.k = 1.4;
            sp.IsMolecularWeightAvail = true;
            engine.clsTwoPhaseSizingCalculations_Instance().CalculateSizingParameters(ref ui, ref db, ref sp, ref dd, 0);
            // 50000 scfh of air outweighs 1 gpm of water. R = 1545.4/28.97 = 53.345 ft lbf/lb R; 60 F = 519.76 R and the
            // outlet T2 = 519.76*(80/100)^(0.4/1.4) = 487.7 R: sonic sqrt(32.17*1.4*R*T2) = 1082.4 ft/s, at the inlet 1117.5 ft/s.
            Assert.Equal(2, sp.DominantFluid);
            Assert.Equal(1082.4, sp.VSonic, 1);
            Assert.Equal(sp.InletVelocity / 1117.5, sp.InletMach, 4);
        }

        [Fact]
        public void TwoPhaseLaterPassesKeepXAsTheDropRatio()
        {
            Sizing_TwoPhaseSizingCalculations tp = engine.clsTwoPhaseSizingCalculations_Instance();
            double X = 0, Xtp = 0;
            tp.Calculate_Xtp(10, 8, 100, 0, 100, 0.9, 1, 1, 1.4, 0.7, ref X, ref Xtp);
            // xT = 0.84*0.9^2 = 0.6804 = xTP (Ki 0, Fp 1); x = (10 - 8)/10 = 0.2, below Fk*xTP;
            // Y = 1 - 0.2/(3*0.6804) = 0.902.
            Assert.Equal(0.2, X, 4);
            Assert.Equal(0.902, tp.Calculate_Y(X, Xtp, 1.4), 3);
        }

        [Fact]
        public void TwoPhaseFirstPassTakesXFromAbsolutePressures()
        {
            // 10 and 8 bar g are 11.013 and 9.013 bar a: x = 2/11.013 = 0.1816.
            Condition("Two Phase", null, 0, "", 10, 8, 20, 10, "m3/h");
            ui.pressureUnit = ui.vaporPressureUnit = "bar g";
            sp.FlowWgas = sp.FlowWliq = sp.FlowWtotal = 10;
            sp.FlowWgasUnit = sp.FlowWliqUnit = "m3/h";
            sp.Gf = 1;
            sp.Gg = 1.2;
            sp.k = 1.4;
            sp.Z = 1;
            engine.clsTwoPhaseSizingCalculations_Instance().CalculateSizingParameters_OLD(ref ui, ref db, ref sp, ref dd);
            Assert.Equal(0.1816, sp.X, 4);
        }

        [Fact]
        public void TwoPhaseOutletGasVelocityRisesWithTheExpansion()
        {
            double vIn = 0, vBody = 0, vOut = 0;
            engine.clsTwoPhaseSizingCalculations_Instance().Calc_LiquidVelocities(1000, 1000, 0, 1.4, 200, 100, 10, 4, 4, 0.075, 1, "ft/s", ref vIn, ref vBody, ref vOut, 4);
            // All gas, same bore in and out: the outlet velocity is the inlet one times (200/100)^(1/1.4) = 1.6407.
            Assert.Equal(Math.Pow(2, 1 / 1.4), vOut / vIn, 4);
        }

        [Fact]
        public void CustomPipeScheduleIsReportedAndTheTypedDimensionsUsed()
        {
            Condition("Liquid", "Water", 38, "", 10, 9, 20, 100, "m3/h");
            ui.inletPipeScheduleId = ui.outletPipeScheduleId = 100;
            ui.inletPipeOD = ui.outletPipeOD = 4.6;
            Water();
            engine.clsLiquidSizingCalculations_Instance().CalculateSizingParameters(ref ui, ref db, ref sp, ref dd);
            // The custom schedule has no inside diameter in Piping_L: the look-up is rejected into
            // ExceptionMessage and the pipe is taken as OD - 2 walls = 4.6 - 0.474 = 4.126 in.
            Assert.Contains("Input string was not in a correct format", clmelvoLinVeriables.objclmelvoLinVariables.ExceptionMessage);
            Assert.Equal(4.126, sp.InletPipeID_IN, 3);
            Assert.Equal(115.5, sp.Cv, 1);
        }
    }
}
