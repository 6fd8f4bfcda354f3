using System;
using System.Drawing;
using System.IO;
using Xunit;

namespace OBMERA.QUANOVEX.FlowPattern.DataAnalysis.Tests
{
    public class DataMapTests
    {
        /// <summary>
        /// Baker's X with the 6 bar R134a reference: Ugs·ρg/λ, λ = √(ρg·ρl/(ρg,ref·ρl,ref)), the
        /// properties saturated at the mean pressure P (Pa).
        /// </summary>
        private static double BakerX(double ugs, double P)
        {
            // The inner object only supplies Tsat at P; the outer one gives the saturated
            // densities.
            R134aProperty sat = new R134aProperty(new R134aProperty(273.15, P).SaturatedTemperature, P);
            R134a6barProperty reference = new R134a6barProperty();
            return ugs * sat.VapourDensity / Math.Sqrt(sat.VapourDensity * sat.LiquidDensity / (reference.VapourDensity * reference.LiquidDensity));
        }

        [Fact]
        public void OneFileMapDerivesCoordinatesAndPlotsEveryRow()
        {
            string file = TestGraph.WriteDataFile("0.002 21 5.8 0.05 0.05 Dispersed_Bubble", "0.002 21 6.0 0.5 0.5 Slug", "0.002 21 6.2 5 0.2 Mist");
            using (TestGraph window = new TestGraph())
            {
                window.SetAxes("Gas Superficial Velocity", "Logarithmic", "0.01 100 4", "Liquid Superficial Velocity", "Logarithmic", "0.01 10 3");
                window.OpenDataFile(file);
                Bitmap screen;
                window.DrawMap(out screen);

                R134aProperty sat = new R134aProperty(new R134aProperty(273.15, 600000).SaturatedTemperature, 600000);
                R134a6barProperty reference = new R134a6barProperty();
                // Row 1 is the 6.0 bar Slug row, so its values use the 600000 Pa properties.
                Assert.Equal(BakerX(0.5, 600000), window.BakerX[1], 9);
                // Govier's Y is Uls·(ρl·σref/(ρl,ref·σ))^¼, against the same 6 bar reference.
                Assert.Equal(0.5 * Math.Pow(sat.LiquidDensity * reference.SurfaceTension / (reference.LiquidDensity * sat.SurfaceTension), 0.25), window.GovierY[1], 9);
                // Dispersed bubble rows plot blue, slug brown and mist violet.
                Assert.True(TestGraph.HasColourNear(screen, window.At(0.05, 0.05), Color.Blue));
                Assert.True(TestGraph.HasColourNear(screen, window.At(0.5, 0.5), Color.Brown));
                Assert.True(TestGraph.HasColourNear(screen, window.At(5, 0.2), Color.Violet));

                // A line of too few fields stops the file: nothing of it is derived or plotted.
                string shortLine = TestGraph.WriteDataFile("0.002 21 6.0 0.5 0.5 Slug");
                File.AppendAllText(shortLine, "0.002\t21\n");
                window.OpenDataFile(shortLine);
                window.DrawMap(out screen);
                Assert.False(TestGraph.HasColourNear(screen, window.At(0.5, 0.5), Color.Brown));
            }
        }

        [Fact]
        public void ComparisonMapPlotsEveryRowOfEachGroupThenOneFileDerivesAllRows()
        {
            string first = TestGraph.WriteDataFile("0.002 21 6 0.05 0.05 Slug", "0.002 21 6 0.2 0.2 Slug");
            string second = TestGraph.WriteDataFile("0.004 39 10 2 0.02 Churn", "0.004 39 10 20 2 Churn");
            using (TestGraph window = new TestGraph())
            {
                window.SetAxes("Gas Superficial Velocity", "Logarithmic", "0.01 100 4", "Liquid Superficial Velocity", "Logarithmic", "0.01 10 3");
                window.OpenComparisonFiles(first, second);
                Bitmap screen;
                window.DrawMap(out screen);

                // All rows of one file keep one colour: the first group black, the second red.
                Assert.True(TestGraph.HasColourNear(screen, window.At(0.05, 0.05), Color.Black));
                Assert.True(TestGraph.HasColourNear(screen, window.At(0.2, 0.2), Color.Black));
                Assert.True(TestGraph.HasColourNear(screen, window.At(2, 0.02), Color.Red));
                Assert.True(TestGraph.HasColourNear(screen, window.At(20, 2), Color.Red));
                // No row sits at (2, 2), so red there would mean a row was placed wrongly.
                Assert.False(TestGraph.HasColourNear(screen, window.At(2, 2), Color.Red));
                // Each group gives its diameter and mean pressure in Pa: 6 bar is 600000 and 10
                // bar is 1000000.
                Assert.Equal(new double[] {0.002, 600000, 0.004, 1000000}, window.GroupMeans);

                // A single file opened after two groups must still derive all three of its rows.
                window.OpenDataFile(TestGraph.WriteDataFile("0.002 21 6 0.1 0.1 Slug", "0.002 21 6 0.3 0.3 Slug", "0.002 21 6 0.7 0.7 Slug"));
                window.DrawMap();
                Assert.Equal(BakerX(0.1, 600000), window.BakerX[0], 9);
                Assert.Equal(BakerX(0.3, 600000), window.BakerX[1], 9);
                Assert.Equal(BakerX(0.7, 600000), window.BakerX[2], 9);
            }
        }
    }
}
