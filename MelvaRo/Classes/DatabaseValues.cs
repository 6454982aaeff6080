using System;

namespace MelvaRo.Classes
{
    /// <summary>
    /// Ids of the input database's reference tables that the actuator screen compares with.
    /// </summary>
    public class DatabaseValues
    {
        /// <summary>
        /// ActType_Ref ids. The single-acting and hydraulic cylinder types have no row in
        /// ActType_Ref, so their ids lie above the table's.
        /// </summary>
        public enum ActuatorType
        {
            customActuatorId = 100,
            PneumaticDoubleActing = 103,
            ELECTRIC = 104,
            PneumaticSpringrReturn = 105,
            PneumaticspringRetuen20 = 106,
            PneumaticScotchYoke_F = 107,
            PneumaticScotchYoke_L = 108,
            PneumaticSingleActing = 115,
            PneumaticSingleActingNTS = 116,
            HydraulicSingleActing = 117,
            HydraulicDoubleActing = 118
        }

        /// <summary>TrimType_Ref ids.</summary>
        public enum TrimType
        {
            HighPressureRecovery = 104
        }

        /// <summary>ActFailPosition_Ref ids.</summary>
        public enum FailPosition
        {
            FailOpen = 101,
            FailClose = 102,
            FailIn_Place = 103
        }

        /// <summary>ActYokeType_Ref ids.</summary>
        public enum YokeType
        {
            FisherMasoneil = 101,
            LBracketHigh = 102
        }

        /// <summary>Service_Ref ids.</summary>
        public enum Service
        {
            Slurry = 102
        }

        /// <summary>SeatType_Ref ids.</summary>
        public enum SeatType
        {
            Four_Piece = 102
        }

        /// <summary>SeatMaterial_Ref ids.</summary>
        public enum MaterialClass
        {
            Metal = 100
        }

        /// <summary>ActApplicationFactors_Ref ids.</summary>
        public enum ApplicationFactor
        {
            InokInok = 117
        }
    }
}
