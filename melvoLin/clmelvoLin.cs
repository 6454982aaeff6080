/*
 * Ids of the input database that the actuator torque and pressure calculations compare with.
 */
namespace clmelvoLin
{
    /// <summary>Actuator types (ActType_Ref ids) by the motion of their drive.</summary>
    public enum enum_ActuatorType
    {
        Rack_Pinion = 106,
        Rotary = 107,
        Linear = 108
    }

    /// <summary>ActCylinder_Ref ids.</summary>
    public enum enum_NumberOfCylinders
    {
        Single_Cylinder = 101,
        Double_Cylinder = 102
    }

    /// <summary>ActFailPosition_Ref ids.</summary>
    public enum enum_ActFailPosition
    {
        Fail_Direct = 101,
        Fail_Reverse = 102
    }

    /// <summary>Rating_Ref ids.</summary>
    public enum enum_Rating
    {
        Class600 = 103
    }

    /// <summary>SeatMaterial_Ref ids.</summary>
    public enum enum_SeatMaterial
    {
        Ptfe = 100
    }

    /// <summary>SeatType_Ref ids.</summary>
    public enum enum_SeatType
    {
        Custom_Seat = 102
    }

    /// <summary>TrimType_Ref ids.</summary>
    public enum enum_TrimType
    {
        Standard_Parabolic_Trim = 104
    }

    /// <summary>ValveModel_Ref ids (valve series).</summary>
    public enum enum_ValveSeriesOption
    {
        SeriesX0NT1 = 107,
        SeriesX0XT1 = 108,
        SeriesXAX0VT1 = 109,
        SeriesX0NT110 = 110
    }

    /// <summary>ValveSize_Ref ids.</summary>
    public enum enum_ValveSizeType
    {
        eValveSize3In = 104
    }
}
