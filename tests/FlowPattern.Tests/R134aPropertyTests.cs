/*
 * Checks the tabulated R134a properties against the fixed-pressure classes, the liquid/two-phase
 * split, the ln P interpolation with its extrapolated ends, and the propagated uncertainties.
 * Saturated values are read by first taking the saturation temperature at P and then building a
 * state at exactly that temperature.
 */
using System;
using Xunit;

namespace OBMERA.QUANOVEX.FlowPattern.DataAnalysis.Tests
{
    public class R134aPropertyTests
    {
        private static void AssertWithin(double expected, double actual, double share)
        {
            // Relative tolerance: a share of 0.01 accepts 1% either side of expected.
            Assert.True(Math.Abs(actual / expected - 1) <= share, expected + " ~ " + actual);
        }

        /// <summary>
        /// The fixed classes give Temperature in °C and the saturated values at their pressure.
        /// </summary>
        private static void AssertAgrees(double P, double temperature, double rhoL, double rhoV, double muL, double muV, double sigma)
        {
            R134aProperty r134a = new R134aProperty(new R134aProperty(273.15, P).SaturatedTemperature, P);
            // The fixed classes give °C, so 273.15 is added; the tolerances are 0.1 K, 1% for
            // densities, 8% for viscosities and 2% for surface tension.
            Assert.True(Math.Abs(temperature + 273.15 - r134a.SaturatedTemperature) <= 0.1);
            AssertWithin(rhoL, r134a.LiquidDensity, 0.01);
            AssertWithin(rhoV, r134a.VapourDensity, 0.01);
            AssertWithin(muL, r134a.SaturatedLiquidViscosity, 0.08);
            AssertWithin(muV, r134a.SaturatedVapourViscosity, 0.08);
            AssertWithin(sigma, r134a.SurfaceTension, 0.02);
        }

        [Fact]
        public void SaturatedValuesAgreeWithTheFixedPressureClasses()
        {
            R134a6barProperty p6 = new R134a6barProperty();
            AssertAgrees(p6.Pressure, p6.Temperature, p6.LiquidDensity, p6.VapourDensity, p6.LiquidViscosity, p6.VapourViscosity, p6.SurfaceTension);
            R134a10barProperty p10 = new R134a10barProperty();
            AssertAgrees(p10.Pressure, p10.Temperature, p10.LiquidDensity, p10.VapourDensity, p10.LiquidViscosity, p10.VapourViscosity, p10.SurfaceTension);
            R134a14barProperty p14 = new R134a14barProperty();
            AssertAgrees(p14.Pressure, p14.Temperature, p14.LiquidDensity, p14.VapourDensity, p14.LiquidViscosity, p14.VapourViscosity, p14.SurfaceTension);
        }

        [Fact]
        public void StateAndLiquidValuesFollowTemperatureBelowSaturation()
        {
            R134aProperty at6bar = new R134aProperty(280, 600000);
            R134aProperty at10bar = new R134aProperty(280, 1000000);
            Assert.Equal("liquid", at6bar.State);
            Assert.Equal("two-phase", new R134aProperty(at6bar.SaturatedTemperature, 600000).State);
            // Between the table's 278.15 K and 283.15 K rows.
            Assert.Equal(206752 + (213577 - 206752) * 1.85 / 5, at6bar.LiquidEnthalpy, 6);
            // At 280 K both 6 and 10 bar are below saturation, so liquid values depend on T alone
            // and match, while vapour values follow each pressure's saturation.
            Assert.Equal(at6bar.LiquidEnthalpy, at10bar.LiquidEnthalpy);
            Assert.Equal(at6bar.LiquidDensity, at10bar.LiquidDensity);
            Assert.NotEqual(at6bar.VapourDensity, at10bar.VapourDensity);
            // Latent heat uses the saturated liquid enthalpy at Tsat, not the subcooled liquid
            // enthalpy at 280 K.
            Assert.Equal(at6bar.VapourEnthalpy - new R134aProperty(at6bar.SaturatedTemperature, 600000).LiquidEnthalpy, at6bar.LatentHeat, 6);
        }

        [Fact]
        public void PressureInterpolatesAsLnPAndTheEndIntervalsExtend()
        {
            Assert.Equal(1016590, new R134aProperty(313.15, 1e6).SaturatedPressure, 3);
            // Halfway in T between two rows lies the geometric mean of their pressures, since ln P
            // is linear in T.
            Assert.Equal(Math.Sqrt(1016590.0 * 1159920), new R134aProperty(315.65, 1e6).SaturatedPressure, 3);
            Assert.Equal(315.65, new R134aProperty(300, Math.Sqrt(1016590.0 * 1159920)).SaturatedTemperature, 9);
            // 240 K is 8.15 K below the first row, so the first interval's slope is extended:
            // about 1373.45 + 15.18·1.63 ≈ 1398.2.
            Assert.Equal(1373.45 + (1373.45 - 1358.27) * 8.15 / 5, new R134aProperty(240, 1e6).LiquidDensity, 6);
            // 3.5 MPa lies above the last row, so the last interval is extended in ln P.
            Assert.Equal(363.15 + 5 * Math.Log(3500000 / 3244180.0) / Math.Log(3244180 / 2925830.0), new R134aProperty(300, 3500000).SaturatedTemperature, 9);
        }

        [Fact]
        public void UncertaintyFollowsTheTableSlopeOnSaturation()
        {
            double P = 600000, tsat = new R134aProperty(273.15, P).SaturatedTemperature;
            R134aPropertyUncertainty twoPhase = new R134aPropertyUncertainty(tsat, P, 0.1, 5000);
            // Tsat is linear in ln P between the 293.15 K and 298.15 K rows.
            double slope = 5 / Math.Log(665381 / 571707.0) / P;
            // About 32.95 K per unit ln P, divided by 600000 Pa, gives 5.49e-5 K/Pa; times the
            // 5000 Pa error this is ≈ 0.27 K.
            Assert.Equal(slope * 5000, twoPhase.SaturatedTemperature_Error, 4);
            Assert.Equal(5000, twoPhase.SaturatedPressure_Error);
            Assert.Equal(twoPhase.SaturatedTemperature_Error / tsat, twoPhase.SaturatedTemperature_Uncertainty, 12);

            R134aPropertyUncertainty liquid = new R134aPropertyUncertainty(280, P, 0.1, 5000);
            // At 280 K the state is liquid, so saturation-only errors are reported as -999.0.
            Assert.Equal(-999.0, liquid.VapourDensity_Error);
            Assert.Equal(-999.0, liquid.SaturatedTemperature_Error);
            Assert.Equal((1260.96 - 1278.07) / 5, liquid.LiquidDensity_TemperatureDerivative, 6);
            // Pressure and temperature contributions are combined in quadrature, using 5000 Pa and
            // 0.1 K.
            Assert.Equal(Math.Sqrt(Math.Pow(liquid.LiquidDensity_PressureDerivative * 5000, 2) + Math.Pow(liquid.LiquidDensity_TemperatureDerivative * 0.1, 2)), liquid.LiquidDensity_Error, 9);
        }
    }
}
