/*
 * Checks the static steam-property functions of clmelvoLinVeriables against fixed values, passing
 * pressure in MPa and temperature in K by ref. The cases cover the saturation round trip, a region
 * 2 volume, the jump in volume either side of saturation, the inversion of enthalpy including the
 * wet region, the no-value mark and viscosity.
 */
using melvoLin;
using Xunit;

namespace MelvaRo.Tests
{
    /// <summary>
    /// The IAPWS-IF97 steam tables that steam, flashing and two-phase sizing read (MPa, K).
    /// </summary>
    public class SteamTableTests
    {
        [Fact]
        public void SaturationTemperatureAndPressureAgree()
        {
            double p = 1, t = 453.035632;
            // IF97 verification table: 453.035632 K at 1 MPa.
            Assert.Equal(453.035632, clmelvoLinVeriables.TBP(ref p), 6);
            Assert.Equal(1.0, clmelvoLinVeriables.PBT(ref t), 6);
        }

        [Fact]
        public void Region2SpecificVolumeMatchesIf97VerificationTable()
        {
            double p = 30, t = 700;
            // The bounds are the reference value times 1 ± 1e-8, a relative tolerance, because the
            // value is small (about 0.0054).
            Assert.InRange(clmelvoLinVeriables.VBPT(ref p, ref t), 0.542946619e-2 * (1 - 1e-8), 0.542946619e-2 * (1 + 1e-8));
        }

        [Fact]
        public void LiquidBelowAndVapourAboveSaturation()
        {
            // 453 K and 454 K sit either side of the 1 MPa saturation temperature checked above,
            // so the volume must jump from the liquid range to the vapour range.
            double p = 1, below = 453, above = 454;
            Assert.InRange(clmelvoLinVeriables.VBPT(ref p, ref below), 0.00112, 0.00113);
            Assert.InRange(clmelvoLinVeriables.VBPT(ref p, ref above), 0.194, 0.196);
        }

        [Fact]
        public void TemperatureFromEnthalpyInvertsEnthalpyAndHoldsInTheWetRegion()
        {
            double p = 1, t = 550, hWet = 2000;
            double h = clmelvoLinVeriables.HBPT(ref p, ref t);
            Assert.Equal(550, clmelvoLinVeriables.TBPH(ref p, ref h), 6);
            // An enthalpy inside the two-phase band must give the saturation temperature.
            Assert.Equal(clmelvoLinVeriables.TBP(ref p), clmelvoLinVeriables.TBPH(ref p, ref hWet), 6);
            // Quality x = (h − h') / (h'' − h'). Volume from that x must match volume from the
            // enthalpy to 9 places.
            double x = (hWet - clmelvoLinVeriables.H1BP(ref p)) / (clmelvoLinVeriables.H2BP(ref p) - clmelvoLinVeriables.H1BP(ref p));
            Assert.Equal(clmelvoLinVeriables.VBPX(ref p, ref x), clmelvoLinVeriables.VBPH(ref p, ref hWet), 9);
        }

        [Fact]
        public void OutOfRangeGivesTheNoValueMark()
        {
            // 200 K lies below the water triple point and 30 MPa above the critical pressure, so
            // neither has a saturation value.
            double t = 200, p = 30;
            Assert.Equal(-99999, clmelvoLinVeriables.PBT(ref t));
            Assert.Equal(-99999, clmelvoLinVeriables.TBP(ref p));
            Assert.Equal(-99999, clmelvoLinVeriables.DBPT(ref p, ref t));
        }

        [Fact]
        public void ViscosityOfWaterAt25CIsInCentipoise()
        {
            double p = 0.101325, t = 298.15;
            // The expected value is checked to 3 decimals at 25 °C and one atmosphere, so the
            // result must be in centipoise.
            Assert.Equal(0.890, clmelvoLinVeriables.VNUBPT(ref p, ref t), 3);
        }
    }
}
