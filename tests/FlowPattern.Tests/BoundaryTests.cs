/*
 * Drives a graph window through its test wrapper to check the flow-pattern boundary lines: where a
 * model's bubbly line stops, how a second-pass line is cut by another, and how models, fluid
 * conditions and constant-quality lines change the drawn map. Most tests draw the same two-row
 * data set and compare bitmaps or black-pixel counts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace OBMERA.QUANOVEX.FlowPattern.DataAnalysis.Tests
{
    public class BoundaryTests
    {
        /// <summary>
        /// Both axes are logarithmic, given as "min max divisions": 0.01 to 100 in 4 divisions
        /// gives one decade per division, as CoordinateTests checks.
        /// </summary>
        private static TestGraph MapOf6barData()
        {
            TestGraph window = new TestGraph();
            window.SetAxes("Gas Superficial Velocity", "Logarithmic", "0.01 100 4", "Liquid Superficial Velocity", "Logarithmic", "0.01 10 3");
            window.OpenDataFile(TestGraph.WriteDataFile("0.002 21 5.9 0.5 0.5 Slug", "0.002 21 6.1 5 0.2 Churn"));
            return window;
        }

        /// <summary>
        /// Counts only pixels exactly equal to opaque black, so pixels of any other colour are not
        /// counted.
        /// </summary>
        private static int BlackPixels(Bitmap map)
        {
            int count = 0;
            for (int x = 0; x < map.Width; x++)
                for (int y = 0; y < map.Height; y++)
                    if (map.GetPixel(x, y).ToArgb() == Color.Black.ToArgb())
                        count++;
            return count;
        }

        /// <summary>
        /// Return with the box empty must show a message and keep the dialog open; Exit then
        /// closes it.
        /// </summary>
        private static Action<Form> ReturnEmptyThenExit(string radioButton)
        {
            return delegate(Form dialog)
            {
                Form message = null;
                // Registered before Return is clicked so it can capture and close the form shown
                // in response to the empty box.
                TestGraph.Answer(delegate(Form shown) { message = shown; shown.Close(); });
                Choose(dialog, radioButton, "");
                Assert.True(message != null && message != dialog && dialog.Visible);
                ((Button)dialog.Controls["cmdExit"]).PerformClick();
            };
        }

        /// <summary>
        /// Looks controls up by name among the dialog's direct children; every top-level TextBox
        /// gets the same text, and a null radio button leaves the choice unchanged.
        /// </summary>
        private static void Choose(Form dialog, string radioButton, string text)
        {
            if (radioButton != null)
                ((RadioButton)dialog.Controls[radioButton]).Checked = true;
            foreach (Control control in dialog.Controls)
                if (control is TextBox)
                    control.Text = text;
            ((Button)dialog.Controls["cmdReturn"]).PerformClick();
        }

        [Fact]
        public void ModelABubblyDispersedBubbleLineSolvesItsRelationUpToVoidFraction052()
        {
            using (TestGraph window = MapOf6barData())
            {
                window.DrawMap();
                PatternBoundary boundary = window.DataBoundary;
                int start, end, churnStart, churnEnd;
                boundary.GetBubblyDispersedbubbleBoundary(out start, out end);
                boundary.GetDispersedbubbleChurnBoundary(out churnStart, out churnEnd);

                PointF[] line = boundary.BubblyDispersedbubbleBoundary;
                Assert.Equal(0, start);
                Assert.Equal(end, churnStart);
                // end is the first point where Ugs/(Ugs+Uls) reaches 0.52; e.g. Ugs 0.6 and Uls
                // 0.5 give 0.545, which is past the cut.
                Assert.True(line[end].X / (line[end].X + line[end].Y) >= 0.52);
                Assert.True(line[end - 1].X / (line[end - 1].X + line[end - 1].Y) < 0.52);

                // The inner object only supplies the 6 bar saturation temperature, about 294.7 K;
                // at exactly that temperature the state is two-phase, so all properties are
                // saturated values.
                R134aProperty sat = new R134aProperty(new R134aProperty(273.15, 600000).SaturatedTemperature, 600000);
                double ugs = line[end / 2].X, uls = line[end / 2].Y, um = ugs + uls;
                double re = sat.LiquidDensity * um * 0.002 / sat.SaturatedLiquidViscosity;
                // The friction factor switches from 16/Re to 0.046·Re^-0.2 at Re 1501.
                double f = re >= 1501 ? 0.046 / Math.Pow(re, 0.2) : 16 / re;
                double left = (0.725 + 4.15 * Math.Sqrt(ugs / um)) * Math.Pow(sat.SurfaceTension / sat.LiquidDensity, 0.6) * Math.Pow(2 * f * um * um * um / 0.002, -0.4);
                double right = 2 * Math.Sqrt(0.4 * sat.SurfaceTension / ((sat.LiquidDensity - sat.VapourDensity) * 9.8065));
                // A point halfway along the line must balance both sides to four decimal places of
                // their ratio.
                Assert.Equal(1, left / right, 4);
            }
        }

        [Fact]
        public void SecondPassCutsALineWhereItMeetsAnother()
        {
            PatternBoundary boundary = new PatternBoundary(600000, 0.002);
            int start, end;
            // The flags are static and carry between tests, so both are cleared first.
            FrmFlowPatternGraph.isBoundaryB1Valid = FrmFlowPatternGraph.isBoundaryB2Valid = false;
            boundary.GetDispersedbubbleBubblyBoundaryB(out start, out end);
            boundary.GetDispersedbubbleChurnBoundaryB(out start, out end);
            Assert.Equal(0, start);
            FrmFlowPatternGraph.isBoundaryB2Valid = true;
            // With the other B line marked valid, the churn B line is cut where it meets that
            // line, so its first kept point moves past index 0.
            boundary.GetDispersedbubbleChurnBoundaryB(out start, out end);
            Assert.True(start > 0);
            FrmFlowPatternGraph.isBoundaryB2Valid = false;
        }

        [Fact]
        public void EachModelDrawsItsLinesOnTheMap()
        {
            using (TestGraph window = MapOf6barData())
            {
                int none = BlackPixels(window.DrawMap());
                for (int model = 0; model < 4; model++)
                {
                    // Models 0 to 3 must each add over 200 black pixels; item 4 must bring the
                    // count back to the baseline.
                    window.MenuItem(2, model).PerformClick();
                    Assert.True(BlackPixels(window.DrawMap()) > none + 200, "model " + model);
                }
                window.MenuItem(2, 4).PerformClick();
                Assert.Equal(none, BlackPixels(window.DrawMap()));
            }
        }

        [Fact]
        public void ConditionReplacesTheDataBoundaryOnlyForAChosenFluid()
        {
            using (TestGraph window = MapOf6barData())
            {
                window.MenuItem(2, 0).PerformClick();
                Bitmap data = window.DrawMap();

                // Return without a fluid chosen, and an empty box followed by Exit, must both
                // leave the map unchanged.
                window.AnswerDialog(5, delegate(Form dialog) { Choose(dialog, null, "25.4"); });
                Assert.True(TestGraph.Same(data, window.DrawMap()));
                window.AnswerDialog(5, ReturnEmptyThenExit("radioButtonAirWater1bar20C"));
                Assert.True(TestGraph.Same(data, window.DrawMap()));

                window.AnswerDialog(5, delegate(Form dialog) { Choose(dialog, "radioButtonAirWater1bar20C", "25.4"); });
                Bitmap airWater = window.DrawMap();
                Assert.False(TestGraph.Same(data, airWater));
                window.AnswerDialog(5, delegate(Form dialog) { Choose(dialog, "radioButtonR134a6bar", "25.4"); });
                Assert.False(TestGraph.Same(airWater, window.DrawMap()));
            }
        }

        [Fact]
        public void ConstantQualityLineKeepsItsQualityAndExitAddsNone()
        {
            using (TestGraph window = MapOf6barData())
            {
                Bitmap data = window.DrawMap();
                window.AnswerDialog(6, ReturnEmptyThenExit(null));
                Assert.True(TestGraph.Same(data, window.DrawMap()));
                window.AnswerDialog(6, delegate(Form dialog) { Choose(dialog, null, "0.1"); });
                Assert.False(TestGraph.Same(data, window.DrawMap()));

                R134aProperty sat = new R134aProperty(new R134aProperty(273.15, 600000).SaturatedTemperature, 600000);
                // Quality x fixes Ugs/Uls at x·ρL/((1−x)·ρV); at 6 bar this is about
                // 0.1·1219/(0.9·29.2) ≈ 4.6.
                double ratio = 0.1 * sat.LiquidDensity / (0.9 * sat.VapourDensity);
                PointF[] line = window.DataBoundary.ConstantQualityBoundary;
                // Points with X not positive end the check, since the line's array is read only up
                // to them.
                for (int i = 0; i < line.Length && line[i].X > 0; i++)
                    Assert.Equal(ratio, line[i].X / line[i].Y, 3);
            }
        }
    }
}
