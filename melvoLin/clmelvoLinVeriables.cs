/*
 * The program's shared settings and working values: the connection strings and paths, the state
 * that the screens hand on to each other and to the sizing engine, the two-phase intermediate
 * results, and the ids of the reference tables that the code compares with.
 * The class is used through two instances (objclmelvoLinVariables and
 * clsObjectClass.objclmelvoLinVeriables), which are also replaced by new ones when a project is
 * opened; every instance member is therefore kept in static storage, so all instances agree.
 * The steam-table functions are in clmelvoLinVeriables.Steam.cs.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.IO;

namespace melvoLin
{
    public partial class clmelvoLinVeriables
    {
        /// <summary>
        /// The shared instance that code reaches by name; it stays null until
        /// GetclmelvoLinVariablesInstance runs or a caller assigns one. Any instance reads and
        /// writes the same values, so this field only decides which object those callers hold, not
        /// which data they see.
        /// </summary>
        public static clmelvoLinVeriables objclmelvoLinVariables;

        /// <summary>
        /// Creates the shared instance when there is none yet.
        /// </summary>
        public static void GetclmelvoLinVariablesInstance()
        {
            // Only the first call creates an object. Later calls leave the field alone, including
            // an instance a caller has put there in the meantime. Nothing here resets it to null,
            // so a replaced instance stays until the next assignment.
            if (objclmelvoLinVariables == null)
                objclmelvoLinVariables = new clmelvoLinVeriables();
        }

        /// <summary>
        /// The connection string of the open project file.
        /// </summary>
        public string GetProjectFilePath()
        {
            // Returns the connection-string field, not sProjectFilePath. Callers get a full
            // provider string such as "Provider=...;Data Source=...;" rather than a bare path. The
            // result is the empty string until a project sets sProjectConnString.
            return sProjectConnString;
        }

        #region Paths and connection strings

        /// <summary>The folder of the program; its Database subfolder holds the master databases.</summary>
        private static string AppFolder => Path.GetDirectoryName(typeof(clmelvoLinVeriables).Assembly.Location);

        /// <summary>The user's folder of working copies (Documents\CalrivanDefault, made by MDIMain_Load).</summary>
        private static string UserFolder => Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\CalrivanDefault";

        /// <summary>
        /// Builds a connection string for the Jet 4.0 OLE DB provider by putting the file name
        /// between the fixed provider part and a closing semicolon. For example,
        /// "C:\Users\a\Documents\x.mdb" gives "Provider=Microsoft.Jet.OLEDB.4.0;Data
        /// Source=C:\Users\a\Documents\x.mdb;". The name goes in unquoted and unchanged.
        /// </summary>
        private static string JetConnString(string sFile)
        {
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + sFile + ";";
        }

        /// <summary>
        /// Creates an empty table whose columns are added in the order given.
        /// DataColumnCollection.Add(string) makes each column of type string. For example,
        /// NewTable("ActSize", "ActSizeID") gives two string columns and no rows. No arguments give
        /// a table with no columns, and a repeated name makes Add throw DuplicateNameException.
        /// </summary>
        private static DataTable NewTable(params string[] columns)
        {
            DataTable dt = new DataTable();
            foreach (string column in columns)
                dt.Columns.Add(column);
            return dt;
        }

        #endregion

        #region Static values

        /// <summary>ValveSize_Ref id of the size that the user types in ("Custom"); sizes from it up need a typed O.D.</summary>
        public static int OtherValveSize = 137;
        /// <summary>Text of the "Other" entry of the fluid and pipe-size lists.</summary>
        public static string G_sOtherDesc = "Other";
        /// <summary>Text of the "Custom" entry of the material lists.</summary>
        public static string G_sCustomDesc = "Custom";

        /// <summary>
        /// From here to the end of the region the fields are static in their own declarations, so
        /// code reads them through the class name, not through an instance. Fields without an
        /// initializer start at their type's default: false, 0 or 0.0.
        /// </summary>
        public static bool bISNISTChecked;
        public static bool bISPulpChecked;
        public static double pulpInterpolateFactor;
        /// <summary>
        /// The only flag in this group that starts true; every other bool here starts false.
        /// </summary>
        public static bool IsShowingCV = true;
        public static bool MOP_ReSize;
        public static bool bMopSubmit;
        public static bool bIsActShuttOffPressChanged;
        /// <summary>
        /// Starts at 0, which matches no member of e_FluidType (1 to 4) until code assigns it.
        /// </summary>
        public static int DominantFluid;

        /// <summary>
        /// The two strings in this group start as the empty string, not null, so string methods
        /// work on them before any assignment. The torque doubles below all start at 0.0.
        /// </summary>
        public static string ActTorqueUnit = string.Empty;
        public static int ActfailPosition;
        public static string PrevScotchYokeModel = string.Empty;
        public static double dBreakOut;
        public static double dRun1;
        public static double dRun2;
        public static double dSeatingActuator;
        public static double dvalveEndOpen;
        public static double dValveTorquOpen;
        /// <summary>
        /// These values come in Start, Min and End triplets: two pneumatic sets (the second with
        /// the suffix 2) and one spring set. Each field is set on its own; nothing here keeps a
        /// triplet together.
        /// </summary>
        public static double SYPneuStart;
        public static double SYPneuMin;
        public static double SYPneuEnd;
        public static double SYPneuStart2;
        public static double SYPneuMin2;
        public static double SYPneuEnd2;
        public static double SYSpringStart;
        public static double SYSpringMin;
        public static double SYSpringEnd;

        /// <summary>Which of the five service conditions hold data.</summary>
        public static bool[] ExistCondition = new bool[5];

        // Two-phase sizing: the results of the liquid and gas runs of each of the five service
        // conditions (index = condition - 1) that the two-phase calculation combines.
        public static double TwophaseLiqGfTemp;
        /// <summary>
        /// A single scalar next to the per-condition arrays. It has no index, so it holds one value
        /// for whichever condition last wrote it.
        /// </summary>
        public static double TwophaseLiqViscosityTemp;
        /// <summary>
        /// Each array has five slots, one for each service condition at index condition - 1. For
        /// example, condition 3 uses index 2, and index 5 throws IndexOutOfRangeException. The
        /// fields are not readonly, so the length of five holds only while no code assigns a
        /// different array. Values stay from one line item to the next until overwritten.
        /// </summary>
        public static double[] _TwophaseLiqGfTemp = new double[5];
        public static double[] _TwophaseLiqViscosityTemp = new double[5];
        public static double[] _TwophaseRho1Temp = new double[5];
        public static double[] _TwoPhaseGgTemp = new double[5];
        public static double[] _TwoPhaseCompressFactTemp = new double[5];
        public static double[] _TwoPhaseSpHeatRatioTemp = new double[5];
        public static double[] _SizingInputLiquidCVForTwoPhase = new double[5];
        public static double[] _SizingInputGasCVForTwoPhase = new double[5];
        public static double[] _SizingInputFlowCoffiForTwoPhase = new double[5];
        public static double[] _SizingInputFLForTwoPhase = new double[5];
        public static double[] _SizingInputXTForTwoPhase = new double[5];
        public static double[] _SizingInputCorrectionFactorForTwoPhase = new double[5];
        public static double[] _SizingInputOutLetPressForTwoPhase = new double[5];
        public static double[] _SizingInputValveDPPressRatioForTwoPhase = new double[5];
        public static double[] _SizingInputXsizingGasForTwoPhase = new double[5];
        public static double[] _SizingInputGasVolumeRatioForTwoPhase = new double[5];
        public static double[] _SizingInputGasVolumetricFlowForTwoPhase = new double[5];
        public static double[] _SizingInputActualGasFlowInletValveForTwoPhase = new double[5];
        public static double[] _SizingInputGasChockedPressDropForTwoPhase = new double[5];
        public static double[] _SizingInputLiquidChockedPressDropForTwoPhase = new double[5];
        public static double[] _SizingInputLiquidCriticalPressDropRFactorForTwoPhase = new double[5];
        public static double[] _SizingInputLiquidMassFlowRateForTwoPhase = new double[5];

        #endregion

        #region Ids of the reference tables

        /// <summary>
        /// Brand_Ref ids under the names the screens use: 101 the ball valves, 102 the butterfly
        /// valves, 100 any other brand; makes that Brand_Ref does not hold have ids no row holds.
        /// </summary>
        public enum e_Brand
        {
            /// <summary>
            /// Many names share one number. Comparisons use the number, so a test against any name
            /// also matches every other name with that number. For a value with several names,
            /// Enum.ToString returns one of them and no particular one is guaranteed. Any code that
            /// stores or displays the name should not rely on which name comes back.
            /// </summary>
            OTHER = 100, OtherBrand = 100,
            Solreria = 101, Elsato = 101, ELSATO = 101, ElsaTo = 101, pElsato = 101, Elsato_Ball = 101,
            CyveVik = 101, SPL = 101, Zaldenex = 101, Braleza = 101, eWeldetecBrand = 101, eSeldatra = 101,
            Selnelia = 101, Telbevo = 101, TorvaDor = 101, Wellavan = 101, Tortador = 101, Fisher = 101,
            e_Fisher = 101, FISHER = 101, Durco = 101, Kush = 101, Cameron = 101, BPV = 101,
            BELRINIX = 101, Energy = 101, OpenValves = 101, Oseberg = 101, Ralnolio = 101,
            /// <summary>
            /// Every name in this run carries 102. Like the 101 group above, each name is only an
            /// alias for the same Brand_Ref id.
            /// </summary>
            Calrivan = 102, CALRIVAN = 102, pCalrivan = 102, eCalrivan = 102, eCalrivanBrand = 102,
            e_Calrivan = 102, CalrivanOil = 102, Brav = 102, Blue = 102, Xomox = 102, Zenlavio = 102,
            PTC = 102, Vellatra = 102, Flowtech = 102, Axseal = 102, Brand3 = 102, FenraRel = 102,
            OVB = 102, ZENRIRO = 102, SUPERIORVALVE = 102, Nibco = 102, CRANE = 102,
            /// <summary>
            /// The last two members are the only ones with 103 and 104, and no name shares those
            /// numbers.
            /// </summary>
            AUMA = 103, Rotork = 104
        }

        /// <summary>ProductType_Ref ids (LineIndex.ProductID): 101 ball, 102 butterfly, 103 actuator only.</summary>
        public enum e_ProductType { Telbevo = 101, Calrivan = 102, Actuator = 103, FULLSTROKE = 104 }
        /// <summary>
        /// Each of these three enums has one member. Like e_ProductType.Actuator, they all carry
        /// 103. Values of two different enum types cannot be compared directly without casting, so
        /// code that mixes them has to cast to int, where they all read 103.
        /// </summary>
        public enum e_ProductTypes { Actuation = 103 }
        public enum e_Products { Triple_Offset = 103 }
        public enum EnumProductType { Actuator = 103 }

        /// <summary>FluidType_Ref ids.</summary>
        public enum e_FluidType { Liquid = 1, Gas = 2, Steam = 3, TwoPhase = 4 }

        /// <summary>Segments of sOrderCode ("prefix-size-end-body-seat-seals-ball-operator").</summary>
        public enum OrderCode { ValveSizeID = 1, EndConnectionID = 2, BodyMaterialID = 3, SeatMaterialID = 4, BodySealsID = 5, BallID = 6, ActOperatorID = 7 }

        /// <summary>CalculationType ids: 101 "Cv / Kv", the sizing that computes the Cv (e_CalculationTypeIndex.Cv).</summary>
        public static class E_UsCalcType { public const int FromCvKv = 101; }

        /// <summary>Opening_Ref ids: 101 percent of travel, 102 degrees.</summary>
        public static class e_CvType { public const int Opening = 101, OpeningDeg = 102; }
        /// <summary>
        /// Degree carries the same 102 as e_CvType.OpeningDeg, so the two agree when both are cast
        /// to int.
        /// </summary>
        public enum e_OpeningUnit { Degree = 102 }

        /// <summary>Order of the unit lists (UP_CheckOrder): 1 as the table orders them, 2 by name.</summary>
        public enum e_OrderOfUom { UOMSystemCheck = 1, AlphabeticalCheck = 2, OrderBySymbol = 2, OrderByName = 2 }

        /// <summary>Attributes ids, and the AttributeColName of the body material.</summary>
        public class Attributes
        {
            /// <summary>
            /// The id is a const and reads as Attributes.BodyMaterials with no object. BodyMaterial
            /// is an instance field, so reading it needs new Attributes().
            /// </summary>
            public const int BodyMaterials = 107;
            public string BodyMaterial = "BodyMaterial";
        }

        /// <summary>
        /// In these reference enums, 100 marks the Other, Any or Custom entry where one exists,
        /// which is the same number G_Custom starts with. Real entries start at 101. Values need
        /// not be contiguous; BodyDesign, for example, has no 104.
        /// </summary>
        public enum BodyDesign { Other = 100, ThreeWayMixing = 101, ThreeWayDiverting = 102, Any = 103, Diaphragm = 105 }
        public enum PortType { Globe = 101, Plugged = 102, Any = 103 }
        public enum ValveType { Any = 100 }
        public enum SelValveType { Any = 100, Butterfly = 102 }
        /// <summary>
        /// TrimType starts at 102 and has no 101. TrimTypes reuses 102 for a different name, so a
        /// 102 has to be read against the enum that the comparing code uses.
        /// </summary>
        public enum TrimType { Segmetned = 102, NA = 103, Diaphragm = 104, V_Control = 105, Segmetned_Segmetned = 106 }
        public enum TrimTypes { Metal_Seat = 102 }
        public enum ee_TrimType { Equal_Percent = 101 }
        /// <summary>
        /// e_TrimType, like the other static classes here holding const int, compares with an int
        /// column value directly with no cast, unlike the enums around it.
        /// </summary>
        public static class e_TrimType { public const int Globe = 101; }
        public enum e_FlowCharacteristic { Linear = 101 }
        public enum e_FireSafe { Yes = 101 }
        /// <summary>
        /// Other is 100 and the standards run 101 through 105 in declaration order.
        /// </summary>
        public enum e_RatingStd { Other = 100, ANSI = 101, DIN = 102, ANSIB16 = 103, ANSI16A = 104, ANSI16B = 105 }
        public enum enumRatingStdID { CUSTOM = 100 }
        public enum RatingSC { OtherSC = 100 }
        public enum e_BodyMaterial { CarbonSteel = 101, StainlessSteel = 102, LCC_Carbon_Steel = 103, ChromiumMolySteel = 104 }
        public enum e_SeatMaterial { TeflonPTFE = 101, PEEK = 102, AluminiumBronze = 103 }
        /// <summary>
        /// Control is 101 and OnOff is 103; no member has 102.
        /// </summary>
        public enum service { Control = 101, OnOff = 103 }
        public enum e_ServiceIds { Fuel_Oil = 104 }

        /// <summary>ValveModel_Ref ids (valve series).</summary>
        public enum enumSeriesID { SERIES_110 = 110, SERIES_230 = 230, SERIES_248 = 248 }
        /// <summary>
        /// The numbers run 101 through 109 in declaration order with no gap.
        /// </summary>
        public enum Series { StandardControl = 101, StandardOnOff = 102, HighTemperatureControl = 103, HighTemperatureOnOff = 104, MultigrooveControl = 105, MultigrooveOnOff = 106, Digital_14 = 107, Digital_14Vision = 108, Digital_16Vision = 109 }
        /// <summary>
        /// The numbers run 211 through 220 in declaration order, with MV22 last at 220.
        /// </summary>
        public enum ValveModel { MV22i = 211, MV220 = 212, MV222 = 213, MV224 = 214, EV30 = 215, EV30U = 216, QT22i = 217, QT222 = 218, QT224 = 219, MV22 = 220 }
        /// <summary>
        /// The ids have gaps. The first group runs 102 to 109 without 107, and the second runs 204
        /// to 247 with jumps. Code that loops from the lowest to the highest number would meet
        /// values with no member name.
        /// </summary>
        public enum e_ValveSeries
        {
            BR_22 = 102, BR_31 = 103, BR_24 = 104, ST_53 = 105, R2M = 106, BR_28 = 108, BR_29 = 109,
            AR04_SRY = 204, X204_SRY = 205, BR_209 = 209, BR_218 = 218, BR_223 = 223, BR_224 = 224, LB_225 = 225,
            BR_226 = 226, BR_229 = 229, BR_231 = 231, BR_232 = 232, BR_233 = 233, BR_234 = 234, BR_240 = 240,
            BR_241 = 241, BR_242 = 242, BR_243 = 243, BR_244 = 244, BR_245 = 245, BR_246 = 246, BR_247 = 247
        }
        /// <summary>
        /// Three const ints for direct comparison with ValveModel_Ref ids; the numbers are 221, 222
        /// and 227.
        /// </summary>
        public static class e_ValveModelUS { public const int FourWayBallValve = 221, FourWayPlug = 222, TZBraiseTrim2Way = 227; }
        /// <summary>
        /// The numbers 107 to 109 fall in the same range as some e_ValveSeries and Series values,
        /// so only the enum type tells which table they refer to.
        /// </summary>
        public enum e_ValveModel { S10_DI = 107, L108_LT4 = 108, S108_2xNICKELPLATEDIRON = 109 }
        public enum DurcoValvSeries { Piston = 109 }

        /// <summary>ActType_Ref ids.</summary>
        public static class e_ActType
        {
            /// <summary>
            /// NoActuation is 0, the default of an int. An int that has not been assigned therefore
            /// already compares equal to it. Custom is 100, and the real types have gaps, with
            /// nothing from 103 to 108.
            /// </summary>
            public const int NoActuation = 0, Custom = 100, Handwheel = 101, Mulitispring = 102,
                ElecRotaryGP = 109, ElecRotaryXL = 110, HydroLinear = 111, HydroRotary = 112;
        }
        public enum e_Actuator { HammerN = 113 }
        /// <summary>
        /// N_A is 0, so default(e_ActuatorType) is N_A. The numbers are not in declaration order:
        /// Manual (101) follows 108. Sorting the names and sorting the values give different
        /// orders.
        /// </summary>
        public enum e_ActuatorType
        {
            N_A = 0, Electric = 104, Pneumatic_RP = 105, Pneumatic_RP_SpringReturn = 106, Pneumatic_Scotch_Yoke = 107,
            Pneumatic_Scotch_Yoke_SpringReturn = 108, Manual = 101, Multi_turn = 120, Quarter_turn = 121, EA_IEC = 122,
            Electric_IEC = 123, Gear_IEC = 124, Hydraulic_IEC = 125, Pneumatic_RP_IEC = 126, Pneumatic_Scotch_Yoke_IEC = 127
        }
        /// <summary>
        /// Scotch_Yoke and Double_Acting_Scotch_Yoke carry the same 107 and 108 as the two
        /// Pneumatic_Scotch_Yoke members of e_ActuatorType, and ActuatorType below does the same.
        /// After a cast to int, all of these name the same rows.
        /// </summary>
        public enum ActuatorTypes { Electrically_Actuated = 104, Scotch_Yoke = 107, Double_Acting_Scotch_Yoke = 108 }
        public enum ActuatorType { YOKE = 107, SPRINGRETURN = 108 }
        /// <summary>
        /// The ids start at 101 and name the yoke variant; no member is 100.
        /// </summary>
        public enum ActuatorYokeType { STANDARD = 101, COMPACT = 102 }
        public enum ActuatorCylinderCode { DOUBLE = 102, QUAD = 103 }
        /// <summary>
        /// The three fail-position codes run 101 through 103, and ActfailPosition above is the int
        /// that code compares with them.
        /// </summary>
        public enum ActFailPositionCode { CW = 101, CCW = 102, FL = 103 }

        /// <summary>ActTorqueUnits_Ref ids (101 lbs-in, 102 Nm) as the actuator screen compares them:
        /// each member names the unit its values are converted from for display.</summary>
        public enum e_Torque_Units { lbfin = 102, Nm = 101 }
        /// <summary>
        /// e_TorqueUnit pairs names and numbers the same way as e_Torque_Units. The three enums
        /// below give 102 to the newton-metre names and 101 to the lbs-in name. A given number
        /// means the opposite unit depending on which enum the comparing code uses.
        /// </summary>
        public enum e_TorqueUnit { Lb_in = 102, Nm = 101 }
        public enum enumTorqueUnit { NewtonMetre = 102 }
        public enum Torquemeasurement { Nm = 102 }
        public enum ValveBodyTorqueUnit { lbsIn = 101 }

        /// <summary>Status images of the screens' links (MDIMain.SetImageStatus).</summary>
        public enum enumImageFlag { eError = 0 }

        #endregion

        #region Instance values (kept in static storage, see the top of the file)

        /// <summary>
        /// Each property below only reads and writes its private static field. For example, after
        /// new clmelvoLinVeriables().bIsInvalid = true, objclmelvoLinVariables.bIsInvalid reads
        /// true. The initializers run once, when the type is first used, not per instance. Creating
        /// a new instance when a project opens therefore resets nothing: values from the previous
        /// project stay until code assigns them.
        /// </summary>
        private static bool _bCheckActuatorForm;
        public bool bCheckActuatorForm { get => _bCheckActuatorForm; set => _bCheckActuatorForm = value; }
        private static bool _bIsCreateProject;
        public bool bIsCreateProject { get => _bIsCreateProject; set => _bIsCreateProject = value; }
        private static bool _bIsInitializingActiveForms;
        public bool bIsInitializingActiveForms { get => _bIsInitializingActiveForms; set => _bIsInitializingActiveForms = value; }
        private static bool _bIsInvalid;
        public bool bIsInvalid { get => _bIsInvalid; set => _bIsInvalid = value; }
        private static bool _bIsLibRivision;
        public bool bIsLibRivision { get => _bIsLibRivision; set => _bIsLibRivision = value; }
        private static bool _bIsLowerActSizeforScotchYoke;
        public bool bIsLowerActSizeforScotchYoke { get => _bIsLowerActSizeforScotchYoke; set => _bIsLowerActSizeforScotchYoke = value; }
        private static bool _bIsOpenExtProject;
        public bool bIsOpenExtProject { get => _bIsOpenExtProject; set => _bIsOpenExtProject = value; }
        private static bool _bOrificeApplied;
        public bool bOrificeApplied { get => _bOrificeApplied; set => _bOrificeApplied = value; }
        /// <summary>
        /// Starts at 0, which is neither value of e_OrderOfUom (1 or 2). It is kept apart from
        /// G_UOMOrder, which starts at 1.
        /// </summary>
        private static int _CheckOrder;
        public int CheckOrder { get => _CheckOrder; set => _CheckOrder = value; }
        /// <summary>
        /// String values here start as the empty string so that Length, Trim and comparisons work
        /// before any assignment. The setters still accept null, after which the field holds null.
        /// </summary>
        private static string _CSMfrModel = string.Empty;
        public string CSMfrModel { get => _CSMfrModel; set => _CSMfrModel = value; }
        private static string _CustomCSMfrModel = string.Empty;
        public string CustomCSMfrModel { get => _CustomCSMfrModel; set => _CustomCSMfrModel = value; }
        /// <summary>
        /// The Custom values are stored apart from their plain counterparts, such as
        /// LimitSwitchContacts. Setting one does not change the other.
        /// </summary>
        private static string _CustomLimitSwitchContacts = string.Empty;
        public string CustomLimitSwitchContacts { get => _CustomLimitSwitchContacts; set => _CustomLimitSwitchContacts = value; }
        private static string _CustomLimitSwitchMfrModel = string.Empty;
        public string CustomLimitSwitchMfrModel { get => _CustomLimitSwitchMfrModel; set => _CustomLimitSwitchMfrModel = value; }
        private static string _CustomLimitSwitchRating = string.Empty;
        public string CustomLimitSwitchRating { get => _CustomLimitSwitchRating; set => _CustomLimitSwitchRating = value; }
        private static string _CustomLimitSwitchType = string.Empty;
        public string CustomLimitSwitchType { get => _CustomLimitSwitchType; set => _CustomLimitSwitchType = value; }
        private static string _CustomPIMfrModel = string.Empty;
        public string CustomPIMfrModel { get => _CustomPIMfrModel; set => _CustomPIMfrModel = value; }
        private static string _CustomPISwitchType = string.Empty;
        public string CustomPISwitchType { get => _CustomPISwitchType; set => _CustomPISwitchType = value; }
        private static string _CustomPosChar = string.Empty;
        public string CustomPosChar { get => _CustomPosChar; set => _CustomPosChar = value; }
        private static string _CustomPosEnclosure = string.Empty;
        public string CustomPosEnclosure { get => _CustomPosEnclosure; set => _CustomPosEnclosure = value; }
        private static string _CustomPosInputSignal = string.Empty;
        public string CustomPosInputSignal { get => _CustomPosInputSignal; set => _CustomPosInputSignal = value; }
        private static string _CustomPosMfrModel = string.Empty;
        public string CustomPosMfrModel { get => _CustomPosMfrModel; set => _CustomPosMfrModel = value; }
        private static string _CustomSolenoidEnclosure = string.Empty;
        public string CustomSolenoidEnclosure { get => _CustomSolenoidEnclosure; set => _CustomSolenoidEnclosure = value; }
        private static string _CustomSolenoidMfrModel = string.Empty;
        public string CustomSolenoidMfrModel { get => _CustomSolenoidMfrModel; set => _CustomSolenoidMfrModel = value; }
        private static string _CustomSolenoidVoltage = string.Empty;
        public string CustomSolenoidVoltage { get => _CustomSolenoidVoltage; set => _CustomSolenoidVoltage = value; }
        private static string _CustomTLSMfrModel = string.Empty;
        public string CustomTLSMfrModel { get => _CustomTLSMfrModel; set => _CustomTLSMfrModel = value; }
        /// <summary>
        /// This is the only table here that starts with columns: the two string columns from
        /// NewTable, and no rows. The tables below start with no columns at all.
        /// </summary>
        private static DataTable _dtAvailableActSizesYokeType = NewTable("ActSize", "ActSizeID");
        public DataTable dtAvailableActSizesYokeType { get => _dtAvailableActSizesYokeType; set => _dtAvailableActSizesYokeType = value; }
        /// <summary>
        /// Assigning through the setter replaces the table for every instance. The table it
        /// replaces is neither cleared nor disposed here.
        /// </summary>
        private static DataTable _dtExcel = new DataTable();
        public DataTable dtExcel { get => _dtExcel; set => _dtExcel = value; }
        private static DataTable _dtServiceCondition = new DataTable();
        public DataTable dtServiceCondition { get => _dtServiceCondition; set => _dtServiceCondition = value; }
        private static DataTable _dtWarning = new DataTable();
        public DataTable dtWarning { get => _dtWarning; set => _dtWarning = value; }
        private static string _ExceptionMessage = string.Empty;
        public string ExceptionMessage { get => _ExceptionMessage; set => _ExceptionMessage = value; }
        private static double _G_AllowableSpl;
        public double G_AllowableSpl { get => _G_AllowableSpl; set => _G_AllowableSpl = value; }
        private static bool _G_bIsConfigurationChanged;
        public bool G_bIsConfigurationChanged { get => _G_bIsConfigurationChanged; set => _G_bIsConfigurationChanged = value; }
        private static bool _G_bIsControlValveWithProduct;
        public bool G_bIsControlValveWithProduct { get => _G_bIsControlValveWithProduct; set => _G_bIsControlValveWithProduct = value; }
        private static bool _G_bIsNavigating;
        public bool G_bIsNavigating { get => _G_bIsNavigating; set => _G_bIsNavigating = value; }
        private static bool _G_bIsProjectLocked;
        public bool G_bIsProjectLocked { get => _G_bIsProjectLocked; set => _G_bIsProjectLocked = value; }
        private static bool _G_bIsSizingSelectionInitialized;
        public bool G_bIsSizingSelectionInitialized { get => _G_bIsSizingSelectionInitialized; set => _G_bIsSizingSelectionInitialized = value; }
        private static bool _G_bNewLineItem;
        public bool G_bNewLineItem { get => _G_bNewLineItem; set => _G_bNewLineItem = value; }
        private static bool _G_bProjectInfoChanged;
        public bool G_bProjectInfoChanged { get => _G_bProjectInfoChanged; set => _G_bProjectInfoChanged = value; }
        private static bool _G_bSaveUserPreferences;
        public bool G_bSaveUserPreferences { get => _G_bSaveUserPreferences; set => _G_bSaveUserPreferences = value; }
        /// <summary>
        /// Starts at 101, and G_CalCulationType starts at "Cv", so the two agree at start-up.
        /// Setting one does not update the other.
        /// </summary>
        private static int _G_CalcType = E_UsCalcType.FromCvKv;
        public int G_CalcType { get => _G_CalcType; set => _G_CalcType = value; }
        private static string _G_CalCulationType = "Cv";
        public string G_CalCulationType { get => _G_CalCulationType; set => _G_CalCulationType = value; }
        /// <summary>
        /// Starts at 0 until code picks a line item.
        /// </summary>
        private static int _G_CurrentLineItem;
        public int G_CurrentLineItem { get => _G_CurrentLineItem; set => _G_CurrentLineItem = value; }
        /// <summary>
        /// Starts at 100, the same number as e_ActType.Custom and the Other and Custom members of
        /// the reference enums.
        /// </summary>
        private static int _G_Custom = 100;
        public int G_Custom { get => _G_Custom; set => _G_Custom = value; }
        /// <summary>
        /// Starts at 0, which no e_Brand member carries. sBrandId holds a brand id as a string in
        /// its own field, and nothing here keeps the two in step.
        /// </summary>
        private static int _G_iBrandID;
        public int G_iBrandID { get => _G_iBrandID; set => _G_iBrandID = value; }
        /// <summary>
        /// Starts at 0, which matches no e_ProductType member (101 to 104) until a product is
        /// chosen.
        /// </summary>
        private static int _G_iProductType;
        public int G_iProductType { get => _G_iProductType; set => _G_iProductType = value; }
        /// <summary>
        /// Starts at 6.
        /// </summary>
        private static int _G_iRUFCount = 6;
        public int G_iRUFCount { get => _G_iRUFCount; set => _G_iRUFCount = value; }
        private static bool _G_IsSavedDataLoading;
        public bool G_IsSavedDataLoading { get => _G_IsSavedDataLoading; set => _G_IsSavedDataLoading = value; }
        /// <summary>
        /// Starts at 1.
        /// </summary>
        private static int _G_LanguageID = 1;
        public int G_LanguageID { get => _G_LanguageID; set => _G_LanguageID = value; }
        private static string _G_sAppTitle = "FENNEVEX Sizing";
        public string G_sAppTitle { get => _G_sAppTitle; set => _G_sAppTitle = value; }
        private static string _G_sBuildVersion = string.Empty;
        public string G_sBuildVersion { get => _G_sBuildVersion; set => _G_sBuildVersion = value; }
        private static string _G_sEmployeeType = "Engineer";
        public string G_sEmployeeType { get => _G_sEmployeeType; set => _G_sEmployeeType = value; }
        /// <summary>
        /// The setter keeps only the text after the last '/'. For example, "C:/Projects/Plant.mdb"
        /// is stored as "Plant.mdb". A value with no '/' gives LastIndexOf -1, plus 1 is 0, so the
        /// whole string is kept, including a path written with '\'. A null value is stored as null,
        /// not as the empty string.
        /// </summary>
        private static string _G_sProjectFileName = string.Empty;
        // The callers cut the name after the last '\'; a path from this system's file dialogs has '/'.
        public string G_sProjectFileName { get => _G_sProjectFileName; set => _G_sProjectFileName = value?.Substring(value.LastIndexOf('/') + 1); }
        private static string _G_sStyleApplied = "Blue";
        public string G_sStyleApplied { get => _G_sStyleApplied; set => _G_sStyleApplied = value; }
        /// <summary>
        /// Starts at 1 (e_OrderOfUom.UOMSystemCheck). Any of the three names for 2 selects the
        /// order by name.
        /// </summary>
        private static int _G_UOMOrder = (int)e_OrderOfUom.UOMSystemCheck;
        public int G_UOMOrder { get => _G_UOMOrder; set => _G_UOMOrder = value; }
        /// <summary>
        /// Starts at 0. It is separate from ExistCondition, so the count and the five flags must be
        /// set together by the code that fills the conditions.
        /// </summary>
        private static int _iConditionCount;
        public int iConditionCount { get => _iConditionCount; set => _iConditionCount = value; }
        private static int _iNoOfLineItemsSave;
        public int iNoOfLineItemsSave { get => _iNoOfLineItemsSave; set => _iNoOfLineItemsSave = value; }
        private static int _iRowCount;
        public int iRowCount { get => _iRowCount; set => _iRowCount = value; }
        private static bool _IsCurrentNodeChange;
        public bool IsCurrentNodeChange { get => _IsCurrentNodeChange; set => _IsCurrentNodeChange = value; }
        private static bool _IsCustomFlowCurvePlot;
        public bool IsCustomFlowCurvePlot { get => _IsCustomFlowCurvePlot; set => _IsCustomFlowCurvePlot = value; }
        private static bool _IsCustomValuesEntered;
        public bool IsCustomValuesEntered { get => _IsCustomValuesEntered; set => _IsCustomValuesEntered = value; }
        private static bool _IsFluidTypeChangedByUser;
        public bool IsFluidTypeChangedByUser { get => _IsFluidTypeChangedByUser; set => _IsFluidTypeChangedByUser = value; }
        private static bool _isFormFactoryNoteClosing;
        public bool isFormFactoryNoteClosing { get => _isFormFactoryNoteClosing; set => _isFormFactoryNoteClosing = value; }
        private static bool _IsPref;
        public bool IsPref { get => _IsPref; set => _IsPref = value; }
        private static bool _IsProjectPrefrences;
        public bool IsProjectPrefrences { get => _IsProjectPrefrences; set => _IsProjectPrefrences = value; }
        /// <summary>
        /// Starts at 0, which no e_ValveSeries or ValveModel member carries.
        /// </summary>
        private static int _iValveSeriesId;
        public int iValveSeriesId { get => _iValveSeriesId; set => _iValveSeriesId = value; }
        private static string _LimitSwitchContacts = string.Empty;
        public string LimitSwitchContacts { get => _LimitSwitchContacts; set => _LimitSwitchContacts = value; }
        private static string _LimitSwitchMfrModel = string.Empty;
        public string LimitSwitchMfrModel { get => _LimitSwitchMfrModel; set => _LimitSwitchMfrModel = value; }
        private static string _LimitSwitchPosition = string.Empty;
        public string LimitSwitchPosition { get => _LimitSwitchPosition; set => _LimitSwitchPosition = value; }
        private static string _LimitSwitchQuantity = string.Empty;
        public string LimitSwitchQuantity { get => _LimitSwitchQuantity; set => _LimitSwitchQuantity = value; }
        private static string _LimitSwitchRating = string.Empty;
        public string LimitSwitchRating { get => _LimitSwitchRating; set => _LimitSwitchRating = value; }
        private static string _LimitSwitchType = string.Empty;
        public string LimitSwitchType { get => _LimitSwitchType; set => _LimitSwitchType = value; }
        private static int _Lineitencountforimport;
        public int Lineitencountforimport { get => _Lineitencountforimport; set => _Lineitencountforimport = value; }
        /// <summary>
        /// Starts null. Code that formats or parses with it must assign it first.
        /// </summary>
        private static CultureInfo _myCultureInfo;
        public CultureInfo myCultureInfo { get => _myCultureInfo; set => _myCultureInfo = value; }
        /// <summary>
        /// Both connections start null. Assigning a new connection does not close or dispose the
        /// one it replaces. Opening and closing stay with the callers, and every instance shares
        /// the same connection object.
        /// </summary>
        private static OleDbConnection _objOleDbConnInput;
        public OleDbConnection objOleDbConnInput { get => _objOleDbConnInput; set => _objOleDbConnInput = value; }
        private static OleDbConnection _objOleDbConnProject;
        public OleDbConnection objOleDbConnProject { get => _objOleDbConnProject; set => _objOleDbConnProject = value; }
        private static string _PIAdjposTarget = string.Empty;
        public string PIAdjposTarget { get => _PIAdjposTarget; set => _PIAdjposTarget = value; }
        private static string _PIEnclosure = string.Empty;
        public string PIEnclosure { get => _PIEnclosure; set => _PIEnclosure = value; }
        private static string _PIHVDisplay = string.Empty;
        public string PIHVDisplay { get => _PIHVDisplay; set => _PIHVDisplay = value; }
        private static string _PIMfrModel = string.Empty;
        public string PIMfrModel { get => _PIMfrModel; set => _PIMfrModel = value; }
        private static string _PIQuantity = string.Empty;
        public string PIQuantity { get => _PIQuantity; set => _PIQuantity = value; }
        private static string _PISwitchType = string.Empty;
        public string PISwitchType { get => _PISwitchType; set => _PISwitchType = value; }
        private static string _PIType = string.Empty;
        public string PIType { get => _PIType; set => _PIType = value; }
        private static string _PosAlarmSwitch = string.Empty;
        public string PosAlarmSwitch { get => _PosAlarmSwitch; set => _PosAlarmSwitch = value; }
        private static string _PosBypass = string.Empty;
        public string PosBypass { get => _PosBypass; set => _PosBypass = value; }
        private static string _PosCertification = string.Empty;
        public string PosCertification { get => _PosCertification; set => _PosCertification = value; }
        private static string _PosChar = string.Empty;
        public string PosChar { get => _PosChar; set => _PosChar = value; }
        private static string _PosEnclosure = string.Empty;
        public string PosEnclosure { get => _PosEnclosure; set => _PosEnclosure = value; }
        private static string _PosGuages = string.Empty;
        public string PosGuages { get => _PosGuages; set => _PosGuages = value; }
        private static string _PosInputSignal = string.Empty;
        public string PosInputSignal { get => _PosInputSignal; set => _PosInputSignal = value; }
        private static string _PosLimitSwitch = string.Empty;
        public string PosLimitSwitch { get => _PosLimitSwitch; set => _PosLimitSwitch = value; }
        private static string _PosMfrModel = string.Empty;
        public string PosMfrModel { get => _PosMfrModel; set => _PosMfrModel = value; }
        private static string _PosOnInputSignaloutput = string.Empty;
        public string PosOnInputSignaloutput { get => _PosOnInputSignaloutput; set => _PosOnInputSignaloutput = value; }
        private static string _PosPositionFb = string.Empty;
        public string PosPositionFb { get => _PosPositionFb; set => _PosPositionFb = value; }
        private static string _PosSignalType = string.Empty;
        public string PosSignalType { get => _PosSignalType; set => _PosSignalType = value; }
        private static string _PosType = string.Empty;
        public string PosType { get => _PosType; set => _PosType = value; }
        private static string _PosVolBosster = string.Empty;
        public string PosVolBosster { get => _PosVolBosster; set => _PosVolBosster = value; }
        private static bool _PP_IsChangedData;
        public bool PP_IsChangedData { get => _PP_IsChangedData; set => _PP_IsChangedData = value; }
        /// <summary>
        /// The string form of a brand id, kept apart from G_iBrandID.
        /// </summary>
        private static string _sBrandId = string.Empty;
        public string sBrandId { get => _sBrandId; set => _sBrandId = value; }
        private static string _sCultureSymbol = string.Empty;
        public string sCultureSymbol { get => _sCultureSymbol; set => _sCultureSymbol = value; }
        /// <summary>
        /// Starts as the folder of the program's assembly, computed once when the type is first
        /// used.
        /// </summary>
        private static string _sDBPath = AppFolder;
        public string sDBPath { get => _sDBPath; set => _sDBPath = value; }
        /// <summary>
        /// A connection string to the template database in the user folder, built once from the
        /// Personal special folder when the type is first used. sTempConnString starts empty,
        /// separately from this one.
        /// </summary>
        private static string _sDefaultTempConnString = JetConnString(UserFolder + "\\CalrivanTemplate.mdb");
        public string sDefaultTempConnString { get => _sDefaultTempConnString; set => _sDefaultTempConnString = value; }
        private static string _ServoMfrModel = string.Empty;
        public string ServoMfrModel { get => _ServoMfrModel; set => _ServoMfrModel = value; }
        private static string _ServoQuantity = string.Empty;
        public string ServoQuantity { get => _ServoQuantity; set => _ServoQuantity = value; }
        private static string _ServoType = string.Empty;
        public string ServoType { get => _ServoType; set => _ServoType = value; }
        /// <summary>
        /// A connection string to the master database in the Database subfolder of the program
        /// folder, ready before any project is opened.
        /// </summary>
        private static string _sInputConnString = JetConnString(AppFolder + "\\Database\\Calrivan.mdb");
        public string sInputConnString { get => _sInputConnString; set => _sInputConnString = value; }
        /// <summary>
        /// A connection string to the default database in the user folder, fixed when the type is
        /// first used.
        /// </summary>
        private static string _sMydocConnString = JetConnString(UserFolder + "\\Default.mdb");
        public string sMydocConnString { get => _sMydocConnString; set => _sMydocConnString = value; }
        private static string _SolenoidEnclosure = string.Empty;
        public string SolenoidEnclosure { get => _SolenoidEnclosure; set => _SolenoidEnclosure = value; }
        private static string _SolenoidMfrModel = string.Empty;
        public string SolenoidMfrModel { get => _SolenoidMfrModel; set => _SolenoidMfrModel = value; }
        private static string _SolenoidQuantity = string.Empty;
        public string SolenoidQuantity { get => _SolenoidQuantity; set => _SolenoidQuantity = value; }
        private static string _SolenoidType = string.Empty;
        public string SolenoidType { get => _SolenoidType; set => _SolenoidType = value; }
        private static string _SolenoidVoltage = string.Empty;
        public string SolenoidVoltage { get => _SolenoidVoltage; set => _SolenoidVoltage = value; }
        /// <summary>
        /// Holds the segments named in OrderCode, joined by '-'. Splitting on '-' puts the prefix
        /// at index 0, so the enum value is the index. For example,
        /// "P-S-E-B-T-L-K-A".Split('-')[(int)OrderCode.BodyMaterialID] gives "B". While the code is
        /// still empty, Split returns one element and any index from 1 up throws.
        /// </summary>
        private static string _sOrderCode = string.Empty;
        public string sOrderCode { get => _sOrderCode; set => _sOrderCode = value; }
        /// <summary>
        /// Empty until a project is opened; GetProjectFilePath returns this value.
        /// </summary>
        private static string _sProjectConnString = string.Empty;
        public string sProjectConnString { get => _sProjectConnString; set => _sProjectConnString = value; }
        /// <summary>
        /// A separate field; nothing here derives it from sProjectConnString or the reverse.
        /// </summary>
        private static string _sProjectFilePath = string.Empty;
        public string sProjectFilePath { get => _sProjectFilePath; set => _sProjectFilePath = value; }
        private static string _StatusChar = string.Empty;
        public string StatusChar { get => _StatusChar; set => _StatusChar = value; }
        /// <summary>
        /// Starts empty, unlike sDefaultTempConnString, which is filled when the type is first
        /// used.
        /// </summary>
        private static string _sTempConnString = string.Empty;
        public string sTempConnString { get => _sTempConnString; set => _sTempConnString = value; }
        private static string _TLSEnclosure = string.Empty;
        public string TLSEnclosure { get => _TLSEnclosure; set => _TLSEnclosure = value; }
        private static string _TLSMfrModel = string.Empty;
        public string TLSMfrModel { get => _TLSMfrModel; set => _TLSMfrModel = value; }
        private static string _TLSRating = string.Empty;
        public string TLSRating { get => _TLSRating; set => _TLSRating = value; }
        private static string _TLSswitch = string.Empty;
        public string TLSswitch { get => _TLSswitch; set => _TLSswitch = value; }
        private static bool _UP_IsChangedData;
        public bool UP_IsChangedData { get => _UP_IsChangedData; set => _UP_IsChangedData = value; }
        /// <summary>
        /// Both preference ids start at 0 until preferences are loaded or saved.
        /// </summary>
        private static int _UP_PrefID;
        public int UP_PrefID { get => _UP_PrefID; set => _UP_PrefID = value; }
        private static int _UP_UPrefID;
        public int UP_UPrefID { get => _UP_UPrefID; set => _UP_UPrefID = value; }

        #endregion
    }
}
