using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace OBMERA.QUANOVEX.FlowPattern.DataAnalysis.Tests
{
    /// <summary>
    /// The main window with its protected members opened to the tests. Files and axes are given
    /// as the menu handlers and FrmSetCoordinate hand them on.
    /// </summary>
    public class TestGraph : FrmFlowPatternGraph
    {
        public TestGraph()
        {
            // The window stays at one place on the screen, so the symbols can be read back from it.
            StartPosition = FormStartPosition.Manual;
            Location = Point.Empty;
            Show();
            Application.DoEvents();
        }

        public void OpenDataFile(string file)
        {
            sourceFile = file;
            singleMapFlag = true;
            multiMapFlag = false;
        }

        public void OpenComparisonFiles(string first, string second)
        {
            sourceFile1of4 = first;
            sourceFile2of4 = second;
            multiMapFlag = true;
            singleMapFlag = false;
        }

        public MenuItem MenuItem(int menu, int item)
        {
            return Menu.MenuItems[menu].MenuItems[item];
        }

        /// <summary>
        /// Coordinate > Set Coordinate..., the dialog's boxes filled, Return.
        /// </summary>
        public void SetAxes(string xTitle, string xScale, string xRange, string yTitle, string yScale, string yRange)
        {
            MenuItem(1, 0).PerformClick();
            string[] x = xRange.Split(' ');
            string[] y = yRange.Split(' ');
            Fill("cboXTitle", xTitle); Fill("cboXScale", xScale); Fill("cboYTitle", yTitle); Fill("cboYScale", yScale);
            Fill("txtXmin", x[0]); Fill("txtXmax", x[1]); Fill("txtXDivisionNo", x[2]);
            Fill("txtYmin", y[0]); Fill("txtYmax", y[1]); Fill("txtYDivisionNo", y[2]);
            ((Button)coordinateValue.Controls["cmdReturn"]).PerformClick();
        }

        public void Fill(string control, string text)
        {
            Control c = coordinateValue.Controls[control];
            if (c is ComboBox)
                ((ComboBox)c).SelectedItem = text;
            else
                c.Text = text;
        }

        /// <summary>
        /// Draw Map, then one paint into a bitmap. Axes and lines land in the bitmap; the symbols
        /// are drawn on the window itself, so they are read back from the screen.
        /// </summary>
        public Bitmap DrawMap(out Bitmap screen)
        {
            Bitmap map = DrawMap();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            screen = new Bitmap(ClientSize.Width, ClientSize.Height);
            using (Graphics g = Graphics.FromImage(screen))
                g.CopyFromScreen(PointToScreen(Point.Empty), Point.Empty, ClientSize);
            return map;
        }

        public Bitmap DrawMap()
        {
            MenuItem(1, 1).PerformClick();
            Application.DoEvents();
            Bitmap map = new Bitmap(ClientSize.Width, ClientSize.Height);
            using (Graphics g = Graphics.FromImage(map))
            {
                g.Clear(Color.White);
                OnPaint(new PaintEventArgs(g, ClientRectangle));
            }
            return map;
        }

        /// <summary>
        /// Answers the next modal dialog once it is open, then its menu item is clicked.
        /// </summary>
        public void AnswerDialog(int item, Action<Form> answer)
        {
            Answer(answer);
            MenuItem(2, item).PerformClick();
        }

        /// <summary>
        /// Answers the newest modal dialog or message box once it is open.
        /// </summary>
        public static void Answer(Action<Form> answer)
        {
            EventHandler idle = null;
            idle = delegate
            {
                Form dialog = null;
                foreach (Form form in Application.OpenForms)
                    if (form.Modal)
                        dialog = form;
                if (dialog == null)
                    return;
                Application.Idle -= idle;
                answer(dialog);
            };
            Application.Idle += idle;
        }

        public static bool Same(Bitmap a, Bitmap b)
        {
            for (int x = 0; x < a.Width; x++)
                for (int y = 0; y < a.Height; y++)
                    if (a.GetPixel(x, y) != b.GetPixel(x, y))
                        return false;
            return true;
        }

        public PointF At(double x, double y) { return mapLocation(x, y); }
        public Point Origin { get { return origin; } }
        public double XUnit { get { return XaxisUnitLength; } }
        public double YUnit { get { return YaxisUnitLength; } }
        public double[] Xs { get { return X; } }
        public double[] Ys { get { return Y; } }
        public double[] UgsRows { get { return Ugs; } }
        public double[] UlsRows { get { return Uls; } }
        public double[] BakerX { get { return BakerR134aCoordinateX; } }
        public double[] GovierY { get { return GovierR134aCoordinateY; } }
        public FrmSetCoordinate Axes { get { return coordinateValue; } }
        public PatternBoundary DataBoundary { get { return flowPatternBoundary; } }
        public double[] GroupMeans { get { return new double[] {firstGroupDiameter, firstGroupPressure, secondGroupDiameter, secondGroupPressure}; } }

        /// <summary>
        /// A data file in the format of the program: two header lines, then the rows, each
        /// "D T P Ugs Uls pattern" in the units of the file (m, C, bar, m/s).
        /// </summary>
        public static string WriteDataFile(params string[] rows)
        {
            string file = Path.GetTempFileName();
            using (StreamWriter writer = new StreamWriter(file))
            {
                writer.WriteLine("D\tT\tP\tM\tG\tq\t-\tx\tUgs\tUls\tPattern\t-");
                writer.WriteLine("m\tC\tbar\tkg/h\tkg/m2s\tW/m2\t-\t-\tm/s\tm/s\t-\t-");
                foreach (string row in rows)
                {
                    string[] f = row.Split(' ');
                    writer.WriteLine(string.Join("\t", new string[] {f[0], f[1], f[2], "5", "400", "10000", "0", "0.1", f[3], f[4], f[5].Replace('_', ' '), "0"}));
                }
            }
            return file;
        }

        /// <summary>
        /// Whether a pixel of the colour lies within 5 px of the point.
        /// </summary>
        public static bool HasColourNear(Bitmap bitmap, PointF point, Color colour)
        {
            for (int x = (int)point.X - 5; x <= (int)point.X + 5; x++)
                for (int y = (int)point.Y - 5; y <= (int)point.Y + 5; y++)
                    if (bitmap.GetPixel(x, y).ToArgb() == colour.ToArgb())
                        return true;
            return false;
        }
    }
}
