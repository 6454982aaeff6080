/*
 * Nested value types carry inputs and results of DSH, PRDS, orifice and valve sizing, along with
 * the FlowStateCondition enum. The outer class has only an empty constructor, and its members are
 * used through its name, as in Sizing_DataStructures.sizingParameters. Every member is a public
 * field, so assigning a struct or passing it without ref copies it, and changes to the copy leave
 * the original unchanged. A new struct starts with numbers at 0, bools false and strings null.
 */
using System.Linq;

namespace SSizing
{
    public class Sizing_DataStructures
    {
        public Sizing_DataStructures()
        { }

        #region DSH Parameter Details

        /// <summary>
        /// Required as Input Variables
        /// 1) Flow Rate, Pressure, Temperature, Velocity Limit, Main Steampipe OD, Wall Thickness, Enthalpy
        /// 2) Spray water Pressure, Temperature, Enthalpy
        /// </summary>
        public struct DSHParameters
        {
            /// <summary>
            /// Flow, temperature and enthalpy for inlet, outlet and SW, but pressure for inlet and
            /// SW only; no units are stored, so they follow whatever fills the struct.
            /// </summary>
            public double InFlowRate;
            public double OutFlowRate;
            public double SWFlowRate;
            public double InPressure;
            public double SWPressure;
            public double InTemperature;
            public double OutTemperature;
            public double SWTemperature;
            public double InEnthalpy;
            public double OutEnthalpy;
            public double SWEnthalpy;
            public double VelocityLimit;
        }
        #endregion

        #region PRDS Parameter Details

        public struct PRDSParameters
        {
            /// <summary>
            /// Same fields as DSHParameters plus OutPressure; the two are distinct types, so one
            /// cannot be assigned to the other.
            /// </summary>
            public double InFlowRate;
            public double OutFlowRate;
            public double SWFlowRate;
            public double InPressure;
            public double OutPressure;
            public double SWPressure;
            public double InTemperature;
            public double OutTemperature;
            public double SWTemperature;
            public double InEnthalpy;
            public double OutEnthalpy;
            public double SWEnthalpy;
            public double VelocityLimit;
        }
        #endregion

        /// <summary>
        /// Members 1 to 12 are numbered explicitly and critical takes the next value, 13.
        /// default(FlowStateCondition) is 0, which matches no member.
        /// sizingParameters.FlowStateCondition is an int, so these values go there by cast.
        /// </summary>
        public enum FlowStateCondition
        {
            subcritical= 1, cavitating = 2, flashing = 3, incipient = 4, laminar = 5, transitional = 6,
                        acceptableCavitation = 7, cavitationLevelExceed = 8, pressureTooHigh = 9,
                        soundLevelTooHigh = 10, cageVelocityTooHigh = 11, bodyVelocityTooHigh = 12,
            critical
        }
        #region OrificeParameters

        public struct OrificeParameters
        {
            /// <summary>
            /// Holds plate and valve results side by side, with Cv, velocity, Mach and noise for
            /// each, so one value carries both for comparison.
            /// </summary>
            public double SystemSPL;
            public double machLim;
            public double d2;
            public double sysP1;
            public double sysP2;
            public double Pi;
            public double v2;
            public double MaxPlateCv;
            public double PlateCv;
            public double PlateVelocity;
            public double PlateMachNumber;
            public double PlateNoise;
            public double ValveCv;
            public double ValveVelocity;
            public double ValveNoise;

            public double orificePlateSizeID;
            public double orificeSchId;
            public double orificePlateSize;
            public double OriginalSysP1;
            public double deltaPbyP1;

            /// <summary>
            /// Strings, not flags: null until set, so a check needs to handle null as well as
            /// empty.
            /// </summary>
            public string IsError;
            public string Warning;

            public double ValveInletVelocity;
            public double ValveBodyVelocity;

            public double PlateInletVelocity;
            public double PlateBodyVelocity;

            public double ValveInletMach;
            public double ValveBodyMach;
            public double ValveOutletMach;

            public double PlateInletMach;
            public double PlateBodyMach;

        }
        #endregion

        #region Default Data Structure

        public struct defaultData
        {
            /// <summary>
            /// language and languageID are independent fields; nothing here keeps them in step.
            /// </summary>
            public double defaultMaxLiquidVelocity;
            public double defaultMaxSoundLevel;
            public double defaultPreliminaryFL;
            public double defaultMaxDesignPressure;
            public string language;
            public int languageID;
        }
        #endregion

        #region sizingDataFromDatabase

        public struct sizingDataFromDatabase
        {
            /// <summary>
            /// Ids are doubles, like the fluid id that Calculate_ThermoDynamicProperties compares
            /// with 38 and 39; flowType, ratingClass and flowState are the only strings.
            /// </summary>
            public string flowType;
            public double inletPipeDiameterStandardUnit;
            public double outletPipeDiameterStandardUnit;
            public double valveDiameterStandardUnit;
            public double maxRatedCv;

            public double sizingDataCodeID;
            public double cvCurveID;
            public double noiseDataID;
            public double RW;
            public double trimFormID;
            public double trimSizeID;
            public double trimTypeID;
            public double cageTypeID;
            public double FLDataID;
            public double XtDataID;
            public double FDDataID;
            public double inletPipeDiameterID;
            public double outletPipeDiameterID;
            public double valveDiameterID;
            public double valveInletDiameterID;
            public double valveOutletDiameterID;
            public string ratingClass;
            public double trimCharID;
            public double portTypeID;
            public double VPortAngleID;
            public double SlotWidthID;
            public string flowState;
            public double IECTrimTypeID;
            public double KcLimitID;
            public double ServicesID;
            public double insulationID;
            public double thicknessID;
            public double fluidID;
            public double valveTypeId;
            public double SeatTypeId;
        }
        #endregion

        #region sizingDataFromUserInput

        public struct sizingDataFromUserInput
        {
            /// <summary>
            /// Many choices come as a name and id pair, such as valveLine and valveLineID or rating
            /// and ratingID, stored as separate fields that must be set together. Most ids are
            /// double, but brandID and ServiceoCondition are int.
            /// </summary>
            public double plugTypeID;
            public double strokeID;
            public int brandID;           
            public string calculationType;
            /// <summary>
            /// Two separate bools; nothing here prevents both from being true at once.
            /// </summary>
            public bool isCalculatePressureDrop;
            public bool isCalculateOutletPressure;
            public string pressureUnit;
            public string vaporPressureUnit;
            public string temperatureUnit;
            public string valveSizeUnit;
            public string OdWalluom;
            public string OdWalluomByUser;
            public string velocityUnit;
            public string densityUnit;
            public string fluidName;
            public string fluidListType;
            public string fluidType;
            public double valveModelID;
            public double valveSize;
            public double valveSizeID;
            public string valveLine;
            public double valveLineID;
            public double ratedCV;
            public double adjustantCV;
            public string trimType;
            public double trimTypeID;
            public string trimChar;
            public double trimCharID;
            public string rating;
            public double ratingID;
            public string flowDirection;
            public double flowDirectionID;
            public string bodyMaterial;
            public double bodyMaterialID;
            public double fluidTypeID;
            public double calculationTypeID;
            public double inletPipeSize;
            public double outletPipeSize;
            public double inletPipeSizeId;
            public double outletPipeSizeId;
            public double inletPipeOD;
            public double outletPipeOD;
            public double inletPipeWallThickness;
            public double outletPipeWallThickness;
            public string outletPipeSchedule;
            public double inletPipeScheduleId;
            public double outletPipeScheduleId;
            public int ServiceoCondition;
            public bool isRevisedNoiseCalculation;
            public string ServiceCondName;
        }
        #endregion

        #region Sizing Parameters

        public struct sizingParameters
        {
            /// <summary>
            /// Several names match ref outputs elsewhere: Pv, Pc, Gf and Viscosity from
            /// Calculate_ThermoDynamicProperties; Mw, k, Z and rho1 from Get_GasProperties;
            /// KSummation, Ki, Fp and FLp from the common functions.
            /// </summary>
            public bool IsMolecularWeightAvail;
            public bool IsSpecificGravityAvail;
            public bool IsDensityAvail;
            public bool IsP1Calculate;
            public bool IsBackPressure;
            public double Kv;
            public bool IsLeakageExistingValve;
            public bool IsKv;
            public bool IsFlFromdatabase;
            public bool IsXtFromdatabase;
            public bool IsCustomFl_Xt;
            public bool IsPercentForTravel;
            public double PctTravelDegree;
            public int FlowStateCondition;

            public string ServiceType;

            public string WUnit;
            public string QUnit;
            public string FlowWgasUnit;
            public string TwoPhaseLiqFluidName;
            public string TwoPhaseGasFluidName;
            public string FlowWliqUnit;

            public double ValveSize_InMM;
            public double ValveInletDia_InStandardUnit;
            public double ValveOutletDia_InStandardUnit;
            public double InletPipeDia_InStandardUnit;
            public double OutletPipeDia_InStandardUnit;
            public double InletPipeOD_InStandardUnit;
            public double OutletPipeOD_InStandardUnit;
            public double InletPipeID_IN;
            public double OutletPipeID_IN;
            public double InletPipeWallThickness_InStandardUnit;
            public double OutletPipeWallThickness_InStandardUnit;

            /// <summary>
            /// The same quantity in different units, such as P1, P1_InStandardUnit, P1_InPa and
            /// P1_Inpsia, sits in independent fields, so each copy is set separately and none
            /// updates another.
            /// </summary>
            public double P1_InStandardUnit;
            public double P2_InStandardUnit;
            public double Pv_InStandardUnit;
            public double Pc_InStandardUnit;

            public double Temperature_InStandardUnit;
            public double Temperature_InRankine;

            public double W_InStandardUnit;
            public double W_InKgh;
            public double Q_InStandardUnit;

            public int DominantFluid;

            public double MaxVelocity_InStandardUnit;
            public double VSonic;

            //Variables for Report
            public double P1_InPa;
            public double P2_InPa;
            public double Pv_InPa;
            public double Pc_InPa;
            public double Velocity_InUserSpecifiedUnit;
            public double MaxVelocityDiameter_InUserSpecifiedUnit;
            public double ValveInletDia_InInch;
            public double ValveOutletDia_InInch;
            public double InletPipeDia_InInch;
            public double OutletPipeDia_InInch;
            public double P1_Inpsia;
            public double P2_Inpsia;
            public double Pv_Inpsia;
            public double InletVelocity;
            public double Cv;
            public double UnCorrectedCv;
            public double Kc;
            public double DpCavitation;
            public double Kc_Limit;
            public double Velocity_Limit;
            //  INPUTS
            public double Q;
            public double W;

            public double T1;
            public double T2;
            public double T2_StandardUnit;

            public double P1;
            public double P2;
            public double DeltaP;
            public double DeltaP_InStandardUnit;

            public double Pv;
            public double Pc;
            public double Tc;
            public double Tc_InStandardUnit;


            public double FL;
            public double FLc;
            public double LpInitial;
            public double Lp;
            public double LpNewIEC;
            public double Fp;
            public double FLp;
            public double KSummation;
            public double Ki;
            public double Viscosity;
            public double Gf;


            public double Fb;
            public double RaynoldsNumber;
            public double DeltaPMax;
            public double Ff;
            public double Fd;
            public double HolesPerCv;
            public double LDRatio;
            public double XFZ;
            public double DeltaLfc;

            public double PctTravel;


            public double FlowRate_InStandardUnit;

            public double errorMessageNo;

            public double Mw;
            public double k;
            public double rho;
            public double Pa;
            public double rho1;
            public double rho2;
            public double Gg;
            public double Z;
            public double Fk;
            public double X;
            public double Xt;
            public double Xtp;
            public double Y;
            public double Fm;
            public double V1;
            public double V2;
            public double Mo;
            public double M2;
            public double MseatDia;


            public double SLInitial;
            public double SL;
            public double DSonic;
            public double D3rdSonic; // Sound Level Calculated from (Source - 3rd Party Software Package).


            public double HighestVelocity;
            public double BodyVelocity;
            public double OutletVelocity;
            public double SeatRingDia;

            public double InletMach;
            public double BodyMach;
            public double OutletMach;

            /// <summary>
            /// A per-run string, separate from the shared clmelvoLinVariables.ExceptionMessage that
            /// the calculation classes append to.
            /// </summary>
            public string ExceptionMessage;

            /// <summary>
            /// These start false, so an unevaluated struct reads as no cavitation, no choking and
            /// no limit exceeded.
            /// </summary>
            public bool IsRatedCvLess;
            public bool IsCavitation;
            public bool IsVelocityExceed;
            public bool IsSoundExceed;
            public bool IsChoked;

            public double FlowWgas_InScfh;
            public double FlowWliq_InGpm;

            public double FlowWliq;
            public double FlowWgas;
            //Variables for TwoPhase
            public double FlowWgas_InStandardUnit;
            public double FlowWliq_InStandardUnit;
            public double Vr;
            public double Fm_forVr;
            /// <summary>
            /// TwoPhaseLiqFluidName and TwoPhaseGasFluidName match Get_GasProperties' two-phase
            /// name parameters, and FlashingPercent matches CalculateFlashingPercent, which returns
            /// 0 when a lookup fails.
            /// </summary>
            public double FlashingPercent;
            public double LiquidChokeDrop_TwoPhase;
            public double dPByP1_TwoPhase;
            public double GasChokeDrop_TwoPhase;
            public double FlowWtotal;
            public double FlowWtotal_InStandardUnit;
            //-----
            public double Xm;
            public double spWeightGas;
            public double InletDensity;
            public double DPLiquid;
            public double DPGas;
        }
        #endregion
    }
}
