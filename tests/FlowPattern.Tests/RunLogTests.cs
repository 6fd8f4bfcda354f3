/*
 * Checks how TargetData reduces a run log by writing made-up logs to temporary files and comparing
 * the results with values worked out by hand from R134aProperty's table rows. Reading gives one
 * group's values by line. WriteRunLog places 20 such groups at a 38-line stride after the header
 * lines and pads each line with a 28-character label. Each test passes a lambda that changes
 * chosen lines or groups. Results are compared at a relative tolerance of 1e-9.
 */
using System;
using System.IO;
using Xunit;

namespace OBMERA.QUANOVEX.FlowPattern.DataAnalysis.Tests
{
    public class RunLogTests
    {
        /// <summary>
        /// Pressures at the table's 293.15 K saturation point (bar), loop inlet 15 °C, test-section
        /// inlet 22 °C, 18 kg/h, preheater 200 W with 5 W loss, test section 150 W with 3 W loss.
        /// </summary>
        private static double Reading(int group, int line)
        {
            switch (line)
            {
                // 5.71707 bar is 571707 Pa, the table's saturation pressure at 293.15 K, so the
                // saturated properties come from that single row without interpolation.
                case 12: case 18: case 21: case 41: case 44: return 5.71707;
                case 13: return 15;
                case 19: return 22;
                case 14: return 18;
                case 15: return 200;
                case 16: return 5;
                case 20: return 0.1;
                case 23: return 150;
                case 24: return 3;
                default: return 20;
            }
        }

        /// <summary>
        /// A run log of 20 groups: each line a 28-character label, then the value.
        /// </summary>
        private static string WriteRunLog(string diameter, Func<int, int, double, double> adjust)
        {
            string[] lines = new string[768];
            for (int i = 0; i < lines.Length; i++)
                lines[i] = "0";
            lines[0] = "photo.bmp";
            lines[1] = "Slug";
            lines[4] = diameter;
            lines[5] = "300";
            for (int group = 0; group < 20; group++)
                for (int line = 12; line <= 45; line++)
                    lines[line + 38 * group] = adjust(group, line, Reading(group, line)).ToString();
            for (int i = 0; i < lines.Length; i++)
                lines[i] = ("line " + i).PadRight(28) + lines[i];
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, lines);
            return file;
        }

        private static void AssertNear(double expected, double actual)
        {
            // The check is relative, so expected must not be zero; a zero result is checked with
            // Assert.Equal instead.
            Assert.True(Math.Abs(actual / expected - 1) < 1e-9, expected + " ~ " + actual);
        }

        [Fact]
        public void RunLogReducesToQualitiesVelocitiesAndFluxes()
        {
            TargetData run = new TargetData(WriteRunLog("2.01", (g, line, value) => value));
            // Saturation at 571707 Pa is the table's 293.15 K row; the loop inlet is its 288.15 K
            // liquid.
            double hL = 227468, hV = 409748, h2 = 220480, M = 0.005, D = 0.00201;
            // M is 18 kg/h / 3600 = 0.005 kg/s, so inlet = (220480 + 41000 − 227468) / 182280 ≈
            // 0.187.
            double inlet = (h2 + (200 + 5) / M - hL) / (hV - hL);
            double outlet = (h2 + (200 + 150 + 5 + 3) / M - hL) / (hV - hL);

            Assert.Equal("two-phase", run.getInletFluidState());
            AssertNear(inlet, run.getInletQuality());
            AssertNear(outlet, run.getOutletQuality());
            AssertNear(4 * M / (Math.PI * D * D), run.getMassFlux());
            AssertNear(150 / (Math.PI * D * 0.3), run.getHeatFlux());
            AssertNear(4 * (1 - outlet) * M / (1225.33 * Math.PI * D * D), run.getOutletLiquidVelocity());
            AssertNear(4 * outlet * M / (27.7803 * Math.PI * D * D), run.getOutletVapourVelocity());

            // GetTempFileName creates the file, so deleting it gives a path that does not exist.
            string missing = Path.GetTempFileName();
            File.Delete(missing);
            Assert.Throws<FileNotFoundException>(() => new TargetData(missing));
        }

        [Fact]
        public void OutlyingGroupsLeaveEveryAverageAndOnlyListedDiametersCorrectTheLoss()
        {
            TargetData run = new TargetData(WriteRunLog("2.00", (g, line, value) =>
                line == 14 && g == 7 ? 180 : line == 12 ? value + 0.01 * g : line == 24 ? 3 + 0.1 * g : line >= 25 && line <= 39 ? 30 + line : value));
            // Group 7's 180 kg/h makes it the outlier, so the expected P2 averages the other 19
            // groups, converted from bar to Pa.
            double p2 = 0;
            for (int g = 0; g < 20; g++)
                if (g != 7)
                    p2 += (5.71707 + 0.01 * g) * 100000 / 19;

            AssertNear(0.005, run.M);
            AssertNear(p2, run.P2);
            AssertNear(3.95, run.ThermalLoss2);

            // Group 19 lies below the threshold for the 20 groups the mean and deviation are taken
            // over, though above the one for 19 once group 0 is rejected.
            run = new TargetData(WriteRunLog("2.01 ", (g, line, value) =>
                line == 12 ? value + (g == 0 ? 0.5 : g == 19 ? 0.335 : g % 2 == 0 ? 0.01 : -0.01) : line == 39 ? 33 : value));
            // Group 0 is the group rejected, so P2 is the mean of groups 1 to 19.
            p2 = 0;
            for (int g = 1; g < 20; g++)
                p2 += (5.71707 + (g == 19 ? 0.335 : g % 2 == 0 ? 0.01 : -0.01)) * 100000 / 19;
            AssertNear(p2, run.P2);
            // Thermocouples 20 °C but one at 33 °C: the trimmed mean is 20.
            AssertNear(3 + 2.15 * 0.04 * (20 + 33 - 2 * 20) / 15, run.ThermalLoss2);
        }

        [Fact]
        public void InletQualityClampsToZeroAndOne()
        {
            // A test-section inlet at 10 °C is below the 20 °C saturation temperature, so the
            // inlet is liquid and its quality is held at 0.
            TargetData subcooled = new TargetData(WriteRunLog("2.01", (g, line, value) => line == 19 ? 10 : value));
            Assert.Equal("liquid", subcooled.getInletFluidState());
            Assert.Equal(0, subcooled.getInletQuality());
            // A 2000 W preheater gives (220480 + 401000 − 227468) / 182280 ≈ 2.16, which is held
            // at 1.
            TargetData superheated = new TargetData(WriteRunLog("2.01", (g, line, value) => line == 15 ? 2000 : value));
            Assert.Equal(1, superheated.getInletQuality());
        }
    }
}
