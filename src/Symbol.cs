/*
 * Draws flow-regime markers and their legend on a chart whose axis settings come from the
 * inherited Coordinate state. mapLocation turns a data pair into a screen point from the inherited
 * origin, axis range, scale type and unit length. Every marker method calls it to centre a shape
 * of symbolSize units there, drawing on a Graphics it creates from the control and disposes at the
 * end. MarkSymbol picks fixed data positions near the right of the plot, draws a marker at each
 * and writes a label beside it on the inherited coordinateSystem surface, choosing entries by the
 * single-map and multi-map flags.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OBMERA.QUANOVEX.FlowPattern.DataAnalysis
{
	public class Symbol : Coordinate
	{
		//====================================================
		//= Variable Declarations                            =
		//====================================================

		private int symbolSize = 8;

		//====================================================
		//= Constructor                                      =
		//====================================================

		public Symbol(){
		}

		//====================================================
		//= Method Declarations                              =
		//====================================================

		protected PointF mapLocation(double x, double y)
		{
			// Any scale string other than "Linear" takes the logarithmic branch, so each axis is
			// handled on its own and X and Y may use different scales.
			PointF Location = new PointF();
			Point Origin = this.origin;

			// Spreads the range over XaxisDivisionNo divisions of XaxisUnitLength each, so Xmax
			// must differ from Xmin; e.g. 10 divisions of 40, Xmin 0, Xmax 5 and x 2.5 give 200
			// units right of the origin.
			if (XaxisScale == "Linear") {
				Location.X = Origin.X + (float)(XaxisDivisionNo*XaxisUnitLength*(x-Xmin)/(Xmax-Xmin));
			}
			else{
				// One unit length per decade from Xmin, which needs x and Xmin both positive; e.g.
				// Xmin 0.1 and x 10 give log10(100) = 2, so two unit lengths right of the origin.
				Location.X = Origin.X + (float)(XaxisUnitLength*Math.Log10(x/Xmin));
			}
			
			if (YaxisScale == "Linear") {
				// Subtracted because screen Y grows downward, so larger data values sit higher
				// above the origin.
				Location.Y = Origin.Y - (float)(YaxisDivisionNo*YaxisUnitLength*(y-Ymin)/(Ymax-Ymin));
			}
			else{
				Location.Y = Origin.Y - (float)(YaxisUnitLength*Math.Log10(y/Ymin));
			}
			
			return Location;
		}

		protected void bubblySymbol(double x, double y)
		{	
			// A Graphics is made on each call and disposed before returning, so nothing is held
			// between markers.
			Graphics cs = this.CreateGraphics();
			Pen pen = new Pen(Color.Red, 1);

			// symbolSize/2 is integer division (8 gives 4), which puts the 8x8 bounding box, and
			// so the circle, centred on the mapped point.
			cs.DrawEllipse(pen, mapLocation(x,y).X-symbolSize/2, mapLocation(x,y).Y-symbolSize/2, symbolSize, symbolSize);
			cs.Dispose();
			pen.Dispose();
		}

		protected void dispersedBubbleSymbol(double x, double y)
		{
			Graphics cs = this.CreateGraphics();
			// Brushes.Blue is a shared system brush, so only the Graphics is disposed here, not
			// the brush.
			Brush brush = Brushes.Blue;

			cs.FillEllipse(brush, mapLocation(x,y).X-symbolSize/2, mapLocation(x,y).Y-symbolSize/2, symbolSize, symbolSize);
			cs.Dispose();
		}

		protected void slugSymbol(double x, double y)
		{
			Graphics cs = this.CreateGraphics();
			Brush brush = Brushes.Brown;

			cs.FillRectangle(brush, mapLocation(x,y).X-symbolSize/2, mapLocation(x,y).Y-symbolSize/2, symbolSize, symbolSize);
			cs.Dispose();
		}

		protected void churnSymbol(double x, double y)
		{
			Graphics cs = this.CreateGraphics();
			Pen pen = new Pen(Color.Cyan, 1);
			PointF locationA = new PointF();
			PointF locationB = new PointF();
			PointF locationC = new PointF();

			locationA.X = mapLocation(x,y).X-symbolSize/2;
			// The base vertices sit symbolSize/2*tan30 (about 2.31) below the point and the apex
			// symbolSize/2/cos30 (about 4.62) above it, which makes an equilateral triangle of
			// side 8 whose centroid is the mapped point.
			locationA.Y = (float)(mapLocation(x,y).Y+symbolSize/2*Math.Tan(30*Math.PI/180));

			locationB.X = mapLocation(x,y).X+symbolSize/2;
			locationB.Y = (float)(mapLocation(x,y).Y+symbolSize/2*Math.Tan(30*Math.PI/180));

			locationC.X = mapLocation(x,y).X;
			locationC.Y = (float)(mapLocation(x,y).Y-symbolSize/2/Math.Cos(30*Math.PI/180));

			cs.DrawLine(pen, locationA, locationB);
			cs.DrawLine(pen, locationB, locationC);
			cs.DrawLine(pen, locationC, locationA);
			cs.Dispose();
			pen.Dispose();
		}

		protected void annularSymbol(double x, double y)
		{
			Graphics cs = this.CreateGraphics();
			Pen pen = new Pen(Color.Green, 1);

			cs.DrawRectangle(pen, mapLocation(x,y).X-symbolSize/2, mapLocation(x,y).Y-symbolSize/2, symbolSize, symbolSize);
			cs.Dispose();
			pen.Dispose();
		}

		protected void mistSymbol(double x, double y)
		{
			Graphics cs = this.CreateGraphics();
			Brush brush = Brushes.Violet;
			PointF locationA = new PointF();
			PointF locationB = new PointF();
			PointF locationC = new PointF();

			locationA.X = mapLocation(x,y).X-symbolSize/2;
			locationA.Y = (float)(mapLocation(x,y).Y+symbolSize/2*Math.Tan(30*Math.PI/180));

			locationB.X = mapLocation(x,y).X+symbolSize/2;
			locationB.Y = (float)(mapLocation(x,y).Y+symbolSize/2*Math.Tan(30*Math.PI/180));

			locationC.X = mapLocation(x,y).X;
			locationC.Y = (float)(mapLocation(x,y).Y-symbolSize/2/Math.Cos(30*Math.PI/180));

			PointF[] points = {locationA, locationB, locationC};

			cs.FillPolygon(brush,points);
			cs.Dispose();
		}

		protected void transitionZoneSymbol(double x, double y)
		{
			Graphics cs = this.CreateGraphics();
			Pen pen = new Pen(Color.Black, 1);
			PointF locationA = new PointF();
			PointF locationB = new PointF();
			PointF locationC = new PointF();
			PointF locationD = new PointF();

			// Each end is symbolSize/2 along a 45-degree line, offset about 2.83 on both axes, and
			// the two lines join opposite corners to form a diagonal cross.
			locationA.X = (float)(mapLocation(x,y).X-symbolSize/2*Math.Sin(Math.PI/4));
			locationA.Y = (float)(mapLocation(x,y).Y+symbolSize/2*Math.Cos(Math.PI/4));

			locationB.X = (float)(mapLocation(x,y).X+symbolSize/2*Math.Sin(Math.PI/4));
			locationB.Y = (float)(mapLocation(x,y).Y+symbolSize/2*Math.Cos(Math.PI/4));

			locationC.X = (float)(mapLocation(x,y).X+symbolSize/2*Math.Sin(Math.PI/4));
			locationC.Y = (float)(mapLocation(x,y).Y-symbolSize/2*Math.Cos(Math.PI/4));

			locationD.X = (float)(mapLocation(x,y).X-symbolSize/2*Math.Sin(Math.PI/4));
			locationD.Y = (float)(mapLocation(x,y).Y-symbolSize/2*Math.Cos(Math.PI/4));

			cs.DrawLine(pen, locationA, locationC);
			cs.DrawLine(pen, locationB, locationD);
			cs.Dispose();
			pen.Dispose();
		}

		protected void transitionZoneSymbolA(double x, double y)
		{
			Graphics cs = this.CreateGraphics();
			Pen pen = new Pen(Color.Black, 1);
			PointF locationA = new PointF();
			PointF locationB = new PointF();
			PointF locationC = new PointF();
			PointF locationD = new PointF();

			// Gives the same black diagonal cross as transitionZoneSymbol, used as the first
			// multi-map legend marker.
			locationA.X = (float)(mapLocation(x,y).X-symbolSize/2*Math.Sin(Math.PI/4));
			locationA.Y = (float)(mapLocation(x,y).Y+symbolSize/2*Math.Cos(Math.PI/4));

			locationB.X = (float)(mapLocation(x,y).X+symbolSize/2*Math.Sin(Math.PI/4));
			locationB.Y = (float)(mapLocation(x,y).Y+symbolSize/2*Math.Cos(Math.PI/4));

			locationC.X = (float)(mapLocation(x,y).X+symbolSize/2*Math.Sin(Math.PI/4));
			locationC.Y = (float)(mapLocation(x,y).Y-symbolSize/2*Math.Cos(Math.PI/4));

			locationD.X = (float)(mapLocation(x,y).X-symbolSize/2*Math.Sin(Math.PI/4));

			locationD.Y = (float)(mapLocation(x,y).Y-symbolSize/2*Math.Cos(Math.PI/4));

			cs.DrawLine(pen, locationA, locationC);
			cs.DrawLine(pen, locationB, locationD);
			cs.Dispose();
			pen.Dispose();
		}

		protected void transitionZoneSymbolB(double x, double y)
		{
			Graphics cs = this.CreateGraphics();
			Pen pen = new Pen(Color.Red, 1);

			// Gives the same red outlined circle as bubblySymbol, used as the second multi-map
			// legend marker.
			cs.DrawEllipse(pen, mapLocation(x,y).X-symbolSize/2, mapLocation(x,y).Y-symbolSize/2, symbolSize, symbolSize);
			cs.Dispose();
			pen.Dispose();
		}

		protected void transitionZoneSymbolC(double x, double y)
		{
			Graphics cs = this.CreateGraphics();
			Brush brush = Brushes.Green;

			cs.FillRectangle(brush, mapLocation(x,y).X-symbolSize/2, mapLocation(x,y).Y-symbolSize/2, symbolSize, symbolSize);
			cs.Dispose();
		}

		protected void transitionZoneSymbolD(double x, double y)
		{
			Graphics cs = this.CreateGraphics();
			Pen pen = new Pen(Color.Blue, 1);
			PointF locationA = new PointF();
			PointF locationB = new PointF();
			PointF locationC = new PointF();
			PointF locationD = new PointF();

			// An upright plus: a horizontal and a vertical line, each reaching symbolSize/2 (4)
			// either side of the mapped point.
			locationA.X = mapLocation(x,y).X-symbolSize/2;
			locationA.Y = mapLocation(x,y).Y;

			locationB.X = mapLocation(x,y).X;
			locationB.Y = mapLocation(x,y).Y-symbolSize/2;

			locationC.X = mapLocation(x,y).X+symbolSize/2;
			locationC.Y = mapLocation(x,y).Y;

			locationD.X = mapLocation(x,y).X;
			locationD.Y = mapLocation(x,y).Y+symbolSize/2;

			cs.DrawLine(pen, locationA, locationC);
			cs.DrawLine(pen, locationB, locationD);
			cs.Dispose();
			pen.Dispose();
		}

		protected void MarkSymbol()
		{
			double[] adjustX = new double[7];
			double[] adjustY = new double[7];

			// Seven legend slots share one X and climb in equal steps in Y; the multi-map block
			// uses only slots 0 to 3.
			for (int i=0;i<=6;i++){
				if (XaxisScale == "Linear") {
					// Places the column at 80% of the X range on a linear axis; on a log axis
					// 0.2*Xmax is used instead.
					adjustX[i] = Xmin + 0.8*(Xmax - Xmin);
				}
				else{
					adjustX[i] = 0.2*Xmax;
				}
			
				if (YaxisScale == "Linear") {
					// Slots sit at 6%, 12% up to 42% of the Y range, e.g. Ymin 0 and Ymax 100 give
					// 6, 12, ..., 42.
					adjustY[i] = Ymin + 0.06*(i+1)*(Ymax - Ymin);
				}
				else{
					// After mapLocation takes log10(y/Ymin), slot i lands at (i+1)*log10(1.5)/3 of
					// the axis's decades, so slots are evenly spaced in pixels; e.g. Ymin 0.01 and
					// Ymax 100 give about 0.0172 for slot 0 and 0.44 for slot 6.
					adjustY[i] = Ymin*Math.Pow(1.5, (i+1)*Math.Log10(Ymax/Ymin)/3);
				}
			}

			// The two flag blocks are independent, so if both are set their entries are drawn into
			// the same slots 0 to 3.
			if (singleMapFlag){
				bubblySymbol(adjustX[0], adjustY[0]);
				// Each label is written 15 units right of and 8 units above the marker centre so
				// the text sits beside the shape.
				coordinateSystem.DrawString("Bubbly",smallFont, Brushes.Black, mapLocation(adjustX[0],adjustY[0]).X+15, mapLocation(adjustX[0],adjustY[0]).Y-8);

				dispersedBubbleSymbol(adjustX[1], adjustY[1]);
				coordinateSystem.DrawString("Dispersed Bubble",smallFont, Brushes.Black, mapLocation(adjustX[1],adjustY[1]).X+15, mapLocation(adjustX[1],adjustY[1]).Y-8);

				slugSymbol(adjustX[2], adjustY[2]);
				coordinateSystem.DrawString("Slug",smallFont, Brushes.Black, mapLocation(adjustX[2],adjustY[2]).X+15, mapLocation(adjustX[2],adjustY[2]).Y-8);

				churnSymbol(adjustX[3], adjustY[3]);
				coordinateSystem.DrawString("Churn",smallFont, Brushes.Black, mapLocation(adjustX[3],adjustY[3]).X+15, mapLocation(adjustX[3],adjustY[3]).Y-8);

				annularSymbol(adjustX[4], adjustY[4]);
				coordinateSystem.DrawString("Annular",smallFont, Brushes.Black, mapLocation(adjustX[4],adjustY[4]).X+15, mapLocation(adjustX[4],adjustY[4]).Y-8);

				mistSymbol(adjustX[5], adjustY[5]);
				coordinateSystem.DrawString("Mist",smallFont, Brushes.Black, mapLocation(adjustX[5],adjustY[5]).X+15, mapLocation(adjustX[5],adjustY[5]).Y-8);

				transitionZoneSymbol(adjustX[6], adjustY[6]);
				coordinateSystem.DrawString("Transition Zone",smallFont, Brushes.Black, mapLocation(adjustX[6],adjustY[6]).X+15, mapLocation(adjustX[6],adjustY[6]).Y-8);
			}

			if (multiMapFlag){
				// Each group uses a fixed slot and its own marker, so an absent source file leaves
				// its slot empty instead of moving the later entries up.
				if (sourceFile1of4 != null) {
					transitionZoneSymbolA(adjustX[0], adjustY[0]);
					// Diameter is scaled by 1000 and rounded to two places, pressure divided by
					// 100000 and rounded to a whole number; e.g. 0.0254 and 500000 show "25.4 mm /
					// 5 bar", and Math.Round rounds halves to even, so 250000 shows 2 bar.
					coordinateSystem.DrawString(Math.Round(firstGroupDiameter*1000,2)+" mm / "+Math.Round(firstGroupPressure/100000)+" bar",smallFont, Brushes.Black, mapLocation(adjustX[0],adjustY[0]).X+15, mapLocation(adjustX[0],adjustY[0]).Y-8);
				}

				if (sourceFile2of4 != null) {
					transitionZoneSymbolB(adjustX[1], adjustY[1]);
					coordinateSystem.DrawString(Math.Round(secondGroupDiameter*1000,2)+" mm / "+Math.Round(secondGroupPressure/100000)+" bar",smallFont, Brushes.Black, mapLocation(adjustX[1],adjustY[1]).X+15, mapLocation(adjustX[1],adjustY[1]).Y-8);
				}

				if (sourceFile3of4 != null) {
					transitionZoneSymbolC(adjustX[2], adjustY[2]);
					coordinateSystem.DrawString(Math.Round(thirdGroupDiameter*1000,2)+" mm / "+Math.Round(thirdGroupPressure/100000)+" bar",smallFont, Brushes.Black, mapLocation(adjustX[2],adjustY[2]).X+15, mapLocation(adjustX[2],adjustY[2]).Y-8);
				}

				if (sourceFile4of4 != null) {
					transitionZoneSymbolD(adjustX[3], adjustY[3]);
					coordinateSystem.DrawString(Math.Round(fourthGroupDiameter*1000,2)+" mm / "+Math.Round(fourthGroupPressure/100000)+" bar",smallFont, Brushes.Black, mapLocation(adjustX[3],adjustY[3]).X+15, mapLocation(adjustX[3],adjustY[3]).Y-8);
				} 
			}			
		}
	}
}
