/*
 * Keeps the files, display mode and drawing choices picked through the menus, and redraws the
 * whole map on each paint of the window. The File items store data paths and switch between
 * one-file and comparison mode. Draw Map lets painting start once axes exist, and the Boundary
 * items pick a model, a preset condition and constant-quality lines, then ask for a repaint. Paint
 * hands its Graphics to the inherited drawing code, plots the rows, and then draws the chosen
 * model's lines from either the condition's PatternBoundary or the inherited one. The static
 * validity flags carry state into the boundary calculations between two passes over each model's
 * lines.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace OBMERA.QUANOVEX.FlowPattern.DataAnalysis
{
    /// <summary>
    /// The main window: it plots the measured points of one data file or of up to four files for
    /// comparison on the axes set by FrmSetCoordinate, and draws the transition boundaries and
    /// constant-quality lines of PatternBoundary.
    /// </summary>
    public class FrmFlowPatternGraph : Symbol
    {
        /// <summary>
        /// Set once a boundary's array holds computed points, so that the other lines of its model
        /// can stop where they meet it.
        /// </summary>
        public static bool isBoundaryA1Valid;
        /// <summary>
        /// Paint clears each model's flags before its lines are computed, and DrawBoundaryLines
        /// sets them between its two passes; being static, they are shared by every instance and by
        /// any code that reads them during those passes.
        /// </summary>
        public static bool isBoundaryB1Valid;
        public static bool isBoundaryB2Valid;
        public static bool isBoundaryB3Valid;
        public static bool isBoundaryB4Valid;
        public static bool isBoundaryC1Valid;
        public static bool isBoundaryC2Valid;
        public static bool isBoundaryC3Valid;
        public static bool isBoundaryD1Valid;
        public static bool isBoundaryD2Valid;
        public static bool isBoundaryD3Valid;
        public static bool isBoundaryD5Valid;

        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem menuFile;
        private System.Windows.Forms.MenuItem menuOpenDataFile;
        private System.Windows.Forms.MenuItem menuOpenComparisonFiles;
        private System.Windows.Forms.MenuItem menuExit;
        private System.Windows.Forms.MenuItem menuCoordinate;
        private System.Windows.Forms.MenuItem menuSetCoordinate;
        private System.Windows.Forms.MenuItem menuDrawMap;
        private System.Windows.Forms.MenuItem menuBoundary;
        private System.Windows.Forms.MenuItem menuModelA;
        private System.Windows.Forms.MenuItem menuModelB;
        private System.Windows.Forms.MenuItem menuModelC;
        private System.Windows.Forms.MenuItem menuModelD;
        /// <summary>
        /// Starts checked in InitializeComponent, so no model's lines are drawn until another
        /// Boundary item is chosen.
        /// </summary>
        private System.Windows.Forms.MenuItem menuModelNone;
        private System.Windows.Forms.MenuItem menuCondition;
        private System.Windows.Forms.MenuItem menuConstantQualityLine;

        /// <summary>
        /// Boundaries of the preset condition chosen with Condition...; null until one is chosen.
        /// </summary>
        private PatternBoundary conditionBoundary;
        /// <summary>
        /// Qualities of the constant-quality lines entered so far.
        /// </summary>
        private ArrayList constantQualities = new ArrayList();
        /// <summary>
        /// Matches every PatternBoundary Get...Boundary method passed in Paint: each reports the
        /// first and last index of its array, and DrawLine joins the points between them, both ends
        /// included.
        /// </summary>
        private delegate void BoundaryLine(out int StartPoint, out int EndPoint);
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public FrmFlowPatternGraph()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.menuFile = new System.Windows.Forms.MenuItem();
            this.menuOpenDataFile = new System.Windows.Forms.MenuItem();
            this.menuOpenComparisonFiles = new System.Windows.Forms.MenuItem();
            this.menuExit = new System.Windows.Forms.MenuItem();
            this.menuCoordinate = new System.Windows.Forms.MenuItem();
            this.menuSetCoordinate = new System.Windows.Forms.MenuItem();
            this.menuDrawMap = new System.Windows.Forms.MenuItem();
            this.menuBoundary = new System.Windows.Forms.MenuItem();
            this.menuModelA = new System.Windows.Forms.MenuItem();
            this.menuModelB = new System.Windows.Forms.MenuItem();
            this.menuModelC = new System.Windows.Forms.MenuItem();
            this.menuModelD = new System.Windows.Forms.MenuItem();
            this.menuModelNone = new System.Windows.Forms.MenuItem();
            this.menuCondition = new System.Windows.Forms.MenuItem();
            this.menuConstantQualityLine = new System.Windows.Forms.MenuItem();
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                     this.menuFile,
                                                                                     this.menuCoordinate,
                                                                                     this.menuBoundary});
            // 
            // menuFile
            // 
            this.menuFile.Index = 0;
            this.menuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                     this.menuOpenDataFile,
                                                                                     this.menuOpenComparisonFiles,
                                                                                     this.menuExit});
            this.menuFile.Text = "File";
            // 
            // menuOpenDataFile
            // 
            this.menuOpenDataFile.Index = 0;
            this.menuOpenDataFile.Text = "Open Data File...";
            this.menuOpenDataFile.Click += new System.EventHandler(this.menuOpenDataFile_Click);
            // 
            // menuOpenComparisonFiles
            // 
            this.menuOpenComparisonFiles.Index = 1;
            this.menuOpenComparisonFiles.Text = "Open Comparison Files...";
            this.menuOpenComparisonFiles.Click += new System.EventHandler(this.menuOpenComparisonFiles_Click);
            // 
            // menuExit
            // 
            this.menuExit.Index = 2;
            this.menuExit.Text = "Exit";
            this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
            // 
            // menuCoordinate
            // 
            this.menuCoordinate.Index = 1;
            this.menuCoordinate.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                           this.menuSetCoordinate,
                                                                                           this.menuDrawMap});
            this.menuCoordinate.Text = "Coordinate";
            // 
            // menuSetCoordinate
            // 
            this.menuSetCoordinate.Index = 0;
            this.menuSetCoordinate.Text = "Set Coordinate...";
            this.menuSetCoordinate.Click += new System.EventHandler(this.menuSetCoordinate_Click);
            // 
            // menuDrawMap
            // 
            this.menuDrawMap.Index = 1;
            this.menuDrawMap.Text = "Draw Map";
            this.menuDrawMap.Click += new System.EventHandler(this.menuDrawMap_Click);
            // 
            // menuBoundary
            // 
            this.menuBoundary.Index = 2;
            this.menuBoundary.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                         this.menuModelA,
                                                                                         this.menuModelB,
                                                                                         this.menuModelC,
                                                                                         this.menuModelD,
                                                                                         this.menuModelNone,
                                                                                         this.menuCondition,
                                                                                         this.menuConstantQualityLine});
            this.menuBoundary.Text = "Boundary";
            // 
            // menuModelA
            // 
            this.menuModelA.Index = 0;
            this.menuModelA.RadioCheck = true;
            this.menuModelA.Text = "Model A";
            this.menuModelA.Click += new System.EventHandler(this.menuModel_Click);
            // 
            // menuModelB
            // 
            this.menuModelB.Index = 1;
            this.menuModelB.RadioCheck = true;
            this.menuModelB.Text = "Model B";
            this.menuModelB.Click += new System.EventHandler(this.menuModel_Click);
            // 
            // menuModelC
            // 
            this.menuModelC.Index = 2;
            this.menuModelC.RadioCheck = true;
            this.menuModelC.Text = "Model C";
            this.menuModelC.Click += new System.EventHandler(this.menuModel_Click);
            // 
            // menuModelD
            // 
            this.menuModelD.Index = 3;
            this.menuModelD.RadioCheck = true;
            this.menuModelD.Text = "Model D";
            this.menuModelD.Click += new System.EventHandler(this.menuModel_Click);
            // 
            // menuModelNone
            // 
            this.menuModelNone.Checked = true;
            this.menuModelNone.Index = 4;
            this.menuModelNone.RadioCheck = true;
            this.menuModelNone.Text = "None";
            this.menuModelNone.Click += new System.EventHandler(this.menuModel_Click);
            // 
            // menuCondition
            // 
            this.menuCondition.Index = 5;
            this.menuCondition.Text = "Condition...";
            this.menuCondition.Click += new System.EventHandler(this.menuCondition_Click);
            // 
            // menuConstantQualityLine
            // 
            this.menuConstantQualityLine.Index = 6;
            this.menuConstantQualityLine.Text = "Constant Quality Line...";
            this.menuConstantQualityLine.Click += new System.EventHandler(this.menuConstantQualityLine_Click);
            // 
            // FrmFlowPatternGraph
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Menu = this.mainMenu;
            this.Name = "FrmFlowPatternGraph";
            this.Text = "Flow Pattern Map";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmFlowPatternGraph_Paint);

        }
        #endregion

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main() 
        {
            // Attached before Application.Run, so it is in place for the first event handler that
            // throws.
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
            Application.Run(new FrmFlowPatternGraph());
        }

        /// <summary>
        /// Shows the runtime's exception dialog, as .NET Framework does by itself: Abort exits the
        /// application, Ignore goes on with the dialog that threw still open.
        /// </summary>
        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            // Environment.Exit(0) ends the process at once, without closing the forms in the usual
            // way.
            if (new ThreadExceptionDialog(e.Exception).ShowDialog() == DialogResult.Abort)
                Environment.Exit(0);
        }

        private void menuOpenDataFile_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Only the path and the mode flags are stored and no repaint is asked for, so the
                // map changes on the next paint, for example after Draw Map; Cancel keeps the
                // previous file and mode.
                sourceFile = openFileDialog.FileName;
                singleMapFlag = true;
                multiMapFlag = false;
            }
        }

        /// <summary>
        /// The first four files chosen are compared; the slots of the others stay null.
        /// </summary>
        private void menuOpenComparisonFiles_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string[] files = new string[4];
                // Copying at most four names keeps the fixed array in range. With two files
                // chosen, files[2] and files[3] stay null and PlotData skips their groups; with
                // six chosen, only the first four are kept.
                Array.Copy(openFileDialog.FileNames, files, Math.Min(4, openFileDialog.FileNames.Length));
                sourceFile1of4 = files[0];
                sourceFile2of4 = files[1];
                sourceFile3of4 = files[2];
                sourceFile4of4 = files[3];
                // The two flags are kept opposite, so a later Open Data File switches back to
                // one-file plotting.
                multiMapFlag = true;
                singleMapFlag = false;
            }
        }

        private void menuExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void menuSetCoordinate_Click(object sender, System.EventArgs e)
        {
            SetCoordinateValue();
        }

        /// <summary>
        /// The map is drawn from the next paint on, once the axes have been set.
        /// </summary>
        private void menuDrawMap_Click(object sender, System.EventArgs e)
        {
            // While no axes are set, coordinateValue is null, the flag becomes false and Paint
            // returns before drawing anything; Invalidate then repaints the window with the new
            // state.
            setCoordinateFlag = coordinateValue != null;
            this.Invalidate();
        }

        private void menuModel_Click(object sender, System.EventArgs e)
        {
            // Clearing all five items and checking the sender makes them act as one radio group,
            // so at most one model block in Paint runs.
            menuModelA.Checked = false;
            menuModelB.Checked = false;
            menuModelC.Checked = false;
            menuModelD.Checked = false;
            menuModelNone.Checked = false;
            ((MenuItem)sender).Checked = true;
            this.Invalidate();
        }

        /// <summary>
        /// Exit leaves the diameter 0 and changes nothing.
        /// </summary>
        private void menuCondition_Click(object sender, System.EventArgs e)
        {
            FrmConditionInput conditionInput = new FrmConditionInput();
            conditionInput.ShowDialog();
            // "Wrong Fluid" or a diameter of 0 or less keeps the current boundary. Otherwise the
            // new PatternBoundary replaces any earlier condition and takes precedence over the
            // data's boundary in Paint.
            if (conditionInput.SetCondition != "Wrong Fluid" && conditionInput.SetDiameter > 0)
            {
                conditionBoundary = new PatternBoundary(conditionInput.SetDiameter, conditionInput.SetCondition);
                this.Invalidate();
            }
        }

        /// <summary>
        /// Exit leaves the quality 0, which draws nothing.
        /// </summary>
        private void menuConstantQualityLine_Click(object sender, System.EventArgs e)
        {
            FrmConstantQualityLineInputData qualityInput = new FrmConstantQualityLineInputData();
            qualityInput.ShowDialog();
            // Both ends are excluded, so 0 and 1 are dropped; a quality entered twice is stored
            // twice and its line is drawn twice.
            if (qualityInput.SetQuality > 0 && qualityInput.SetQuality < 1)
            {
                constantQualities.Add(qualityInput.SetQuality);
                this.Invalidate();
            }
        }

        private void FrmFlowPatternGraph_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (!setCoordinateFlag)
                return;
            // The Graphics has to be stored before the drawing calls below, since DrawLine draws
            // through this field.
            coordinateSystem = e.Graphics;
            BuildCoordinate();
            PlotData();
            MarkSymbol();

            // The boundaries of the preset condition once one is chosen, else those of the data.
            PatternBoundary boundary = conditionBoundary != null ? conditionBoundary : flowPatternBoundary;
            // When neither boundary exists, the axes and points are drawn, but no lines, not even
            // constant-quality ones.
            if (boundary == null)
                return;
            if (menuModelA.Checked)
            {
                // Clearing the flag first makes the first pass in DrawBoundaryLines compute each
                // line on its own, whatever an earlier paint left set.
                isBoundaryA1Valid = false;
                // DrawBoundaryLines pairs lines[i] with points[i] by index, so both must name the
                // same boundary, for example GetBubblySlugBoundary with BubblySlugBoundary at
                // index 2.
                DrawBoundaryLines(new BoundaryLine[] {
                                      new BoundaryLine(boundary.GetBubblyDispersedbubbleBoundary),
                                      new BoundaryLine(boundary.GetDispersedbubbleChurnBoundary),
                                      new BoundaryLine(boundary.GetBubblySlugBoundary)},
                                  new PointF[][] {boundary.BubblyDispersedbubbleBoundary, boundary.DispersedbubbleChurnBoundary,
                                      boundary.BubblySlugBoundary}, "A");
            }
            if (menuModelB.Checked)
            {
                isBoundaryB1Valid = isBoundaryB2Valid = isBoundaryB3Valid = isBoundaryB4Valid = false;
                DrawBoundaryLines(new BoundaryLine[] {
                                      new BoundaryLine(boundary.GetChurnAnnularBoundaryB),
                                      new BoundaryLine(boundary.GetDispersedbubbleBubblyBoundaryB),
                                      new BoundaryLine(boundary.GetDispersedbubbleChurnBoundaryB),
                                      new BoundaryLine(boundary.GetBubblySlugBoundaryB),
                                      new BoundaryLine(boundary.GetSlugChurnBoundaryB)},
                                  new PointF[][] {boundary.ChurnAnnularBoundaryB, boundary.DispersedbubbleBubblyBoundaryB,
                                      boundary.DispersedbubbleChurnBoundaryB, boundary.BubblySlugBoundaryB, boundary.SlugChurnBoundaryB}, "B");
            }
            if (menuModelC.Checked)
            {
                isBoundaryC1Valid = isBoundaryC2Valid = isBoundaryC3Valid = false;
                DrawBoundaryLines(new BoundaryLine[] {
                                      new BoundaryLine(boundary.GetBubblySlugBoundaryC),
                                      new BoundaryLine(boundary.GetSlugChurnBoundaryC),
                                      new BoundaryLine(boundary.GetSlugAnnularBoundaryC),
                                      new BoundaryLine(boundary.GetChurnAnnularBoundaryC)},
                                  new PointF[][] {boundary.BubblySlugBoundaryC, boundary.SlugChurnBoundaryC,
                                      boundary.SlugAnnularBoundaryC, boundary.ChurnAnnularBoundaryC}, "C");
            }
            if (menuModelD.Checked)
            {
                isBoundaryD1Valid = isBoundaryD2Valid = isBoundaryD3Valid = isBoundaryD5Valid = false;
                DrawBoundaryLines(new BoundaryLine[] {
                                      new BoundaryLine(boundary.GetBubblyPlugChurnBoundaryD),
                                      new BoundaryLine(boundary.GetDispersedbubbleChurnBoundaryD),
                                      new BoundaryLine(boundary.GetFromDispersedbubbleBoundaryD),
                                      new BoundaryLine(boundary.GetPlugChurnBoundaryD),
                                      new BoundaryLine(boundary.GetFromAnnularBoundaryD)},
                                  new PointF[][] {boundary.BubblyPlugChurnBoundaryD, boundary.DispersedbubbleChurnBoundaryD,
                                      boundary.FromDispersedbubbleBoundaryD, boundary.PlugChurnBoundaryD, boundary.FromAnnularBoundaryD}, "D");
            }
            int startPoint, endPoint;
            // Quality lines are drawn for whichever boundary is in use, with or without a model
            // checked, in the order they were entered.
            foreach (double quality in constantQualities)
            {
                // Each call is followed at once by its DrawLine, which reads the
                // ConstantQualityBoundary array for that quality.
                boundary.GetConstantQualityBoundary(out startPoint, out endPoint, quality);
                DrawLine(boundary.ConstantQualityBoundary, startPoint, endPoint);
            }
        }

        /// <summary>
        /// One-file map: each row with the symbol of its flow pattern. Comparison map: each
        /// group's rows with the symbol of its legend entry.
        /// </summary>
        private void PlotData()
        {
            if (singleMapFlag)
            {
                // Rows are walked from 0 up to the first null pattern name; a name that matches
                // none of the cases exactly plots nothing.
                for (int i = 0; flowPattern[i] != null; i++)
                {
                    switch (flowPattern[i])
                    {
                        case "Bubbly":
                            bubblySymbol(X[i], Y[i]);
                            break;
                        case "Dispersed Bubble":
                            dispersedBubbleSymbol(X[i], Y[i]);
                            break;
                        case "Slug":
                            slugSymbol(X[i], Y[i]);
                            break;
                        case "Churn":
                            churnSymbol(X[i], Y[i]);
                            break;
                        case "Annular":
                            annularSymbol(X[i], Y[i]);
                            break;
                        case "Mist":
                            mistSymbol(X[i], Y[i]);
                            break;
                        case "Transition Zone":
                            transitionZoneSymbol(X[i], Y[i]);
                            break;
                    }
                }
            }
            if (multiMapFlag)
            {
                // Each group is plotted only if its file slot is set, over rows from its start
                // number up to but not including its end number; for example, start 10 and end 15
                // plot rows 10 to 14.
                for (int i = firstGroupStartNo; sourceFile1of4 != null && i < firstGroupEndNo; i++)
                    transitionZoneSymbolA(X[i], Y[i]);
                for (int i = secondGroupStartNo; sourceFile2of4 != null && i < secondGroupEndNo; i++)
                    transitionZoneSymbolB(X[i], Y[i]);
                for (int i = thirdGroupStartNo; sourceFile3of4 != null && i < thirdGroupEndNo; i++)
                    transitionZoneSymbolC(X[i], Y[i]);
                for (int i = fourthGroupStartNo; sourceFile4of4 != null && i < fourthGroupEndNo; i++)
                    transitionZoneSymbolD(X[i], Y[i]);
            }
        }

        /// <summary>
        /// Computes each line of a model once with its flags false, sets them, and computes each
        /// again: the second pass cuts every line where it meets another, and that part is drawn.
        /// </summary>
        private void DrawBoundaryLines(BoundaryLine[] lines, PointF[][] points, string model)
        {
            int startPoint, endPoint;
            // First pass: the indexes are thrown away, so each line is computed before any flag of
            // the model is true.
            foreach (BoundaryLine line in lines)
                line(out startPoint, out endPoint);
            // A model string other than these four sets no flag.
            switch (model)
            {
                case "A":
                    isBoundaryA1Valid = true;
                    break;
                case "B":
                    isBoundaryB1Valid = isBoundaryB2Valid = isBoundaryB3Valid = isBoundaryB4Valid = true;
                    break;
                case "C":
                    isBoundaryC1Valid = isBoundaryC2Valid = isBoundaryC3Valid = true;
                    break;
                case "D":
                    isBoundaryD1Valid = isBoundaryD2Valid = isBoundaryD3Valid = isBoundaryD5Valid = true;
                    break;
            }
            for (int i = 0; i < lines.Length; i++)
            {
                // Second pass: with the flags set, each line's indexes are computed again and that
                // slice is drawn. The arrays in points were read when Paint built the call, before
                // either pass, so drawing depends on each Get method filling the same array that
                // its property returned.
                lines[i](out startPoint, out endPoint);
                DrawLine(points[i], startPoint, endPoint);
            }
        }

        /// <summary>
        /// A polyline through the points from StartPoint to EndPoint; fewer than two draw nothing.
        /// </summary>
        private void DrawLine(PointF[] points, int startPoint, int endPoint)
        {
            // Graphics.DrawLines needs at least two points, and this guard ensures them: start 2
            // and end 5 give four points, while start 5 and end 5 draw nothing.
            if (endPoint <= startPoint)
                return;
            PointF[] line = new PointF[endPoint - startPoint + 1];
            for (int i = startPoint; i <= endPoint; i++)
                line[i - startPoint] = mapLocation(points[i].X, points[i].Y);
            coordinateSystem.DrawLines(Pens.Black, line);
        }
    }
}
