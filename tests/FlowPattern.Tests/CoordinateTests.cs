/*
 * Checks how the graph window maps values to pixels and which data column each axis plots. Axis
 * ranges are given as "min max divisions", each test builds its own window, and the axes dialog
 * must reject a blank field without changing its last accepted values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace OBMERA.QUANOVEX.FlowPattern.DataAnalysis.Tests
{
    public class CoordinateTests
    {
        [Fact]
        public void DrawnAxesPlaceValuesByScale()
        {
            using (TestGraph window = new TestGraph())
            {
                window.SetAxes("Gas Superficial Velocity", "Logarithmic", "0.01 100 4", "Quality", "Linear", "0 1 4");
                Bitmap map = window.DrawMap();

                Point origin = window.Origin;
                Assert.Equal(Color.Black.ToArgb(), map.GetPixel(origin.X, origin.Y).ToArgb());
                // With 0.01 to 100 in 4 log divisions, each decade is one XUnit; the ends are
                // tested one pixel inside the axis length.
                Assert.Equal(Color.Black.ToArgb(), map.GetPixel(origin.X + (int)(4 * window.XUnit) - 1, origin.Y).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), map.GetPixel(origin.X, origin.Y - (int)(4 * window.YUnit) + 1).ToArgb());
                Assert.Equal(new PointF(origin.X, origin.Y), window.At(0.01, 0));
                // 10 is three decades above 0.01, and 0.75 is three quarters of 0 to 1 in 4
                // divisions, so both sit 3 units from the origin, with Y going upward.
                PointF p = window.At(10, 0.75);
                Assert.Equal(origin.X + 3 * window.XUnit, p.X, 3);
                Assert.Equal(origin.Y - 3 * window.YUnit, p.Y, 3);
            }
        }

        /// <summary>
        /// Every title the dialog offers must pick its own variable; only an unknown title falls
        /// back to Ugs and Uls.
        /// </summary>
        [Fact]
        public void EveryOfferedTitleSelectsItsVariableAndUnknownFallsBack()
        {
            using (TestGraph window = new TestGraph())
            {
                window.SetAxes("Quality", "Linear", "0 1 4", "Quality", "Linear", "0 1 4");
                window.OpenDataFile(TestGraph.WriteDataFile("0.002 21 6 0.5 0.5 Slug"));
                string[] axes = {"X", "Y"};
                foreach (string axis in axes)
                {
                    ComboBox titles = (ComboBox)window.Axes.Controls["cbo" + axis + "Title"];
                    foreach (string title in titles.Items)
                    {
                        // Both titles are set to the same value so each axis is tested from one
                        // combo box; == compares array references, so only the velocity titles may
                        // reuse the Ugs or Uls rows.
                        window.Axes.XaxisTitle = window.Axes.YaxisTitle = title;
                        window.DrawMap();
                        double[] chosen = axis == "X" ? window.Xs : window.Ys;
                        double[] fallback = axis == "X" ? window.UgsRows : window.UlsRows;
                        Assert.True((chosen == fallback) == (title == (axis == "X" ? "Gas Superficial Velocity" : "Liquid Superficial Velocity")), title);
                    }
                }
                window.Axes.XaxisTitle = window.Axes.YaxisTitle = "Unknown";
                window.DrawMap();
                Assert.Same(window.UgsRows, window.Xs);
                Assert.Same(window.UlsRows, window.Ys);
            }
        }

        [Fact]
        public void ReturnWithBadNumberKeepsTheLastValues()
        {
            using (TestGraph window = new TestGraph())
            {
                window.SetAxes("Quality", "Linear", "0 1 4", "Quality", "Linear", "0 1 4");
                window.MenuItem(1, 0).PerformClick();
                window.Fill("txtXmax", "5");
                window.Fill("txtYDivisionNo", "");
                Form message = null;
                // Captures and closes the message raised by the blank division count.
                TestGraph.Answer(delegate(Form shown) { message = shown; shown.Close(); });
                ((Button)window.Axes.Controls["cmdReturn"]).PerformClick();
                Assert.NotNull(message);
                // Xmax keeps the 1 set by SetAxes even though txtXmax held 5, and the dialog stays
                // open.
                Assert.Equal(1, window.Axes.Xmax);
                Assert.True(window.Axes.Visible);
            }
        }
    }
}
