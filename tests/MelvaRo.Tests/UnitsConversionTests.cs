using SSizing;
using Xunit;

namespace MelvaRo.Tests
{
    /// <summary>
    /// Unit conversions of the sizing screen, against hand-worked values.
    /// </summary>
    public class UnitsConversionTests
    {
        private readonly clsUnitsConversion conversion = new clsUnitsConversion();

        [Fact]
        public void GaugePressureInPsiToBarAbsolute()
        {
            // 29.00754 psi g / 14.50377 = 2 bar g, + 1.01325 = 3.01325 bar a
            Assert.Equal(3.01325, conversion.convertPressureToBarA(29.00754, "psi g"), 5);
        }

        [Fact]
        public void CelsiusToFahrenheit()
        {
            // 100 * 1.8 + 32 = 212
            Assert.Equal(212, conversion.ConvertTemperature(100, "deg C", "deg F"), 6);
        }

        [Fact]
        public void MassFlowToUsGallonsPerMinute()
        {
            // 3600 kg/h of water (1000 kg/m3) = 3.6 m3/h = 3.6 * 264.172 / 60 = 15.8503 gpm
            Assert.Equal(15.8503, conversion.convertFlowRateFromKgh(3600, "gpm", 1000), 4);
        }
    }
}
