namespace MelvaRo
{
    /// <summary>
    /// FluidType_Ref ids as the sizing screen compares them: 1 liquid, 2 gas, 3 steam, 4 two-phase,
    /// 5 water.
    /// </summary>
    public enum eFluidTypes
    {
        TwoPhase = 4
    }

    /// <summary>
    /// The same fluid type ids under the names the unit converters use.
    /// </summary>
    public enum enumFluidType
    {
        Gas = 2,
        Vapour = 3,
        TwoPhaseFluid = 4
    }

    public class Constants
    {
        public enum FluidType
        {
            LiquiTwoPhase = 4
        }
    }

    /// <summary>
    /// CalculationType ids (G_CalcType): the pressure-drop sizing computes the outlet pressure.
    /// </summary>
    public enum eCalcType
    {
        DPsizing = 104
    }

    /// <summary>
    /// ValveModel_Ref ids of the globe series that the fire-safe and material rules name.
    /// </summary>
    public enum VALVESERIES
    {
        X_Globe = 102,
        Y_Globe = 103,
        D_Globe = 104,
        AH_Seris = 107,
        LD_Globe = 108,
        LDY_Globe = 109
    }

    /// <summary>
    /// FluidName_Ref ids of the gases the sizing screen treats apart.
    /// </summary>
    public enum GAS
    {
        Air = 21
    }
}

namespace MelvaRo.Classes
{
    /// <summary>
    /// Attributes.AttributeColName values of the attribute-driven valve selection.
    /// </summary>
    internal class Attributes
    {
        public string BodyMaterial
        {
            get { return "BodyMaterial"; }
        }
    }
}
