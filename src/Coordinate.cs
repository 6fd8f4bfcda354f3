/*
 * Draws the axes, tick marks, tick labels, axis titles, units and heading of a flow map onto the
 * Graphics object in coordinateSystem, using settings entered in a FrmSetCoordinate dialog.
 * SetCoordinateValue creates and shows that dialog. BuildCoordinate later runs the steps in order:
 * it copies the dialog's ranges, scales, titles, units and division counts into fields, picks the
 * inherited X and Y members by title, prepares fonts and reads the chosen source file or files,
 * computes the axis layout from the client size, then draws. Titles and units are matched as exact
 * strings against fixed lists: known ones are drawn as hand-placed formula pieces, and unknown
 * ones fall back to plain text or default variables. The shared titleFormat field links
 * CoordinateTitle to the symbol and unit methods it calls.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace OBMERA.QUANOVEX.FlowPattern.DataAnalysis
{
	/// <summary>
	/// Coordinate contains the methods for building and determining the coordinate system.
	/// </summary>
	public class Coordinate : Data
	{
		//Establish the basis for building the coordinate system
		protected     Graphics        coordinateSystem ;          //Graphic object to build coordinate system
		/// <summary>
		/// Stays null until SetCoordinateValue first runs, and ObtainCoordinateValue reads it on
		/// every build, so the dialog has to be created before BuildCoordinate is called.
		/// </summary>
		protected     FrmSetCoordinate coordinateValue ;           //Assign the intance of the FrmSetCoordinate class
		
		//Determine the size of the fonts to be used to print words
		private      int  greatFontSize ;
		/// <summary>
		/// These sizes are reassigned on every InitialSetandCalculation call, but they become Font
		/// objects only on the first call, so a changed size only matters for an instance whose
		/// fonts have not been made yet.
		/// </summary>
		private      int  bigFontSize ;
		private      int  middleFontSize ;
		private      int  smallFontSize ;
		private      int  tinyFontSize ;
		private      int  microFontSize ;
		
		//Determine the fonts to be used to print words
		protected    Font      greatFont ;
		/// <summary>
		/// bigFont draws the single-letter axis symbols and the heading, smallFont the tick
		/// numbers, units and notes, tinyFont subscripts and exponents, microFont the smallest
		/// raised marks, and greatFont the tall brackets around formula groups.
		/// </summary>
		protected    Font      bigFont ;
		protected    Font      middleFont ;
		protected    Font      smallFont ;
		protected    Font      tinyFont ;
		protected    Font      microFont ;
		
		//Determine the fonts to be used to print symbols
		protected    Font      bigSymbolFont ;
		/// <summary>
		/// Symbol-family fonts use the same point sizes as the Arial fonts with the same prefix, so
		/// a symbol-font letter lines up with the plain text drawn around it.
		/// </summary>
		protected    Font      middleSymbolFont ;
		protected    Font      smallSymbolFont ;
		protected    Font      tinySymbolFont ;
		
		//Determine the sources of the coordinate system
		private   int   mapMargin ;               //Distance between the top of map and the top of dle
		/// <summary>
		/// Pixel position where both axes start, recomputed by OriginPoint on every build; every
		/// tick, label and title anchor is placed relative to it.
		/// </summary>
		protected Point origin ;                  //The location of the origin in coordinate system
		/// <summary>
		/// Right end of the X axis, 90 px in from the right client edge at the origin's height;
		/// also the anchor for the X unit text.
		/// </summary>
		private   Point endPointofXaxis ;         //Determine the endpoint of Xaxis
		/// <summary>
		/// Top end of the Y axis at y = mapMargin; also the anchor for the Y unit text and the
		/// reference height for the map heading.
		/// </summary>
		private   Point endPointofYaxis ;         //Determine the endpoint of Yaxis
		/// <summary>
		/// Only Width carries a value; Height is always 0.
		/// </summary>
		private   Size  XaxisLength ;             //Determine the Size of Xaxis 
		/// <summary>
		/// Only Height carries a value; Width is always 0.
		/// </summary>
		private   Size  YaxisLength ;             //Determine the Size of Yaxis
		/// <summary>
		/// Created at the start of CoordinateTitle and disposed at its end; the symbol and unit
		/// methods read it, so they can only run while CoordinateTitle is running.
		/// </summary>
		private   StringFormat titleFormat;       //Determine the position of information
		
		//Determine the characters to be used to build the coordinate system
		protected  double  XaxisUnitLength ;      //Determine the spacing between two dash on Xaxis
		/// <summary>
		/// Both unit lengths are pixels per major division: OriginPoint divides the axis length by
		/// the division count.
		/// </summary>
		protected  double  YaxisUnitLength ;      //Determine the spacing between two dash on Yaxis
		/// <summary>
		/// The minimum is the first tick label on either scale; on a logarithmic axis each later
		/// label is ten times the one before it.
		/// </summary>
		protected  double  Xmin ;                 //Minimum value of Xaxis
		protected  double  Ymin ;                 //Minimum value of Yaxis
		/// <summary>
		/// The maxima enter only the linear label formula; a logarithmic axis ignores them and
		/// spans one decade per division, starting at the minimum.
		/// </summary>
		protected  double  Xmax ;                 //Maxmum value of Xaxis
		protected  double  Ymax ;                 //Maxmum value of Yaxis
		/// <summary>
		/// Titles are compared as exact, case-sensitive strings, both to choose the plotted
		/// variable and to choose how the title is drawn.
		/// </summary>
		protected  string  XaxisTitle ;           //Determine the Xaxis title
		protected  string  YaxisTitle ;           //Determine the Yaxis title
		/// <summary>
		/// Only "(kg/m2s)" and "(kg/ms2)" get a raised 2; any other unit string is drawn as it
		/// stands.
		/// </summary>
		protected  string  XaxisUnit ;            //Determine the Xaxis unit
		protected  string  YaxisUnit ;            //Determine the Yaxis unit
		/// <summary>
		/// The scale switches test only for "Linear"; every other value, null included, takes the
		/// logarithmic branch.
		/// </summary>
		protected  string  XaxisScale ;           //Scale of Xaxis(Linear or Logarithmic)
		protected  string  YaxisScale ;           //Scale of Yaxis(Linear or Logarithmic) 
		/// <summary>
		/// Stored as double: CoordinateAxis truncates it to int for the number of ticks, while
		/// OriginPoint divides by the full value. For example, 4.5 gives four major divisions, each
		/// 1/4.5 of the axis long.
		/// </summary>
		protected  double  XaxisDivisionNo ;      //Determine the total division number of the Xaxis
		protected  double  YaxisDivisionNo ;      //Determine the total division number of the Yaxis
		/// <summary>
		/// Read only in single-map mode, and skipped while null.
		/// </summary>
		protected  string  sourceFile;            //Determine the source file
		/// <summary>
		/// In multi-map mode the four files are read in order 1 to 4, each with only its own map
		/// flag raised; a null entry is skipped.
		/// </summary>
		protected  string  sourceFile1of4;        //Determine the 1st source file
		protected  string  sourceFile2of4;        //Determine the 2nd source file
		protected  string  sourceFile3of4;        //Determine the 3rd source file
		protected  string  sourceFile4of4;        //Determine the 4th source file
		protected  string  savedFile;             //The name of the file saved for data file
		/// <summary>
		/// Set after the first call so that later calls show the same dialog instance instead of
		/// creating another.
		/// </summary>
		private    bool    coordinateValueSetFlag = false;   //Whether the coordinate setting form has been created
		//Show and assign the range for the both axes  
		public void SetCoordinateValue()
		{
			// Only the first call creates the dialog; every later call shows that same instance
			// again.
			if(!coordinateValueSetFlag)
				coordinateValue = new FrmSetCoordinate();	
			// No values are read here; BuildCoordinate fetches them through ObtainCoordinateValue
			// each time it runs.
			coordinateValue.Show();
			coordinateValueSetFlag=true;			
		}
		
		//Obtain the range value for the both axes 
		private void ObtainCoordinateValue()
		{
			// Copies the dialog's current values on every build, so edits in the dialog take
			// effect at the next BuildCoordinate. Dereferencing coordinateValue throws
			// NullReferenceException if SetCoordinateValue has never run.
			Xmin = coordinateValue.Xmin;
			Ymin = coordinateValue.Ymin;
			Xmax = coordinateValue.Xmax;
			Ymax = coordinateValue.Ymax;
			XaxisScale = coordinateValue.XaxisScale;
			YaxisScale = coordinateValue.YaxisScale;	
			XaxisTitle = coordinateValue.XaxisTitle;
			YaxisTitle = coordinateValue.YaxisTitle;
			XaxisUnit  = coordinateValue.XaxisUnit;
			YaxisUnit  = coordinateValue.YaxisUnit;	
			// The division counts set both OriginPoint's unit lengths and CoordinateAxis's loop
			// bounds, so they must be copied before either runs.
			XaxisDivisionNo = coordinateValue.XaxisDivisionNo;
			YaxisDivisionNo = coordinateValue.YaxisDivisionNo;
			
		}
		
		//Get the Xaxis and Yaxis variable from their titles
		private void GetCoordinateVariable()
		{
			// Each case assigns the inherited X member from the Data member named in the title.
			// The strings must match the dialog text character for character. Any other title,
			// null included, reaches the default and plots Ugs.
			switch(XaxisTitle){
					case "Gas Superficial Velocity":
						X=Ugs;
						break;
					case "Liquid Superficial Velocity":
						X=Uls;							
						break;
					case "Quality":
						X=quality;
						break;
					case "Mass Flow Flux":
						X=massFlux;
						break;
					// The two Lockhart-Martinelli titles differ only in the friction-coefficient
					// equation they name, and they map to two different members.
					case "Lockhart-Martinelli Parameter (Churchill's equation for friction coefficient)":
						X=LockhartMartinelliParameter;
						break;
					case "Lockhart-Martinelli Parameter (Blasius's equation for friction coefficient)":
						X=MartinelliParameter;
						break;
					case "Govier and Omer's Coordinate X (Reference Fluid: 15.5C Air-Water)":
						X=GovierAirWaterCoordinateX;
						break;
					case "Govier and Omer's Coordinate X (Reference Fluid: 6bar R134a)":
						X=GovierR134aCoordinateX;
						break;
					case "Baker's Coordinate X (Reference Fluid: 15.5C Air-Water)":
						X=BakerAirWaterCoordinateX;
						break;
					case "Baker's Coordinate X (Reference Fluid: 6bar R134a)":
						X=BakerR134aCoordinateX;
						break;
					case "Homogeneous Velocity":
						X=homogeneousVelocity;
						break;
					case "Gas Mass Flow Flux":
						X=gasMassFlux;
						break;
					case "Froude Number":
						X=Fr;
						break;						
					case "Hewitt's Coordinate X":
						X=HewittCoordinateX;
						break;
					case "Superficial Velocity Ratio":
						X=superficialVelocityRatio;
						break;	
					case "Gas Mass Flow Rate":
						X=gasMassFlowRate;
						break;
					case "Schicht's Coordinate X (Reference Fluid: 15.5C Air-Water)":
						X=SchichtAirWaterCoordinateX;
						break;
					case "Schicht's Coordinate X (Reference Fluid: 6bar R134a)":
						X=SchichtR134aCoordinateX;
						break;
					case "Re Number Based on Ugs":
						X=Re_gs;
						break;
					case "We Number Based on Ugs":
						X=We_gs;
						break;
					case "Modified Gas Superficial Velocity 1":
						X=ModifiedUgs1;
						break;
					case "Modified Gas Superficial Velocity 2":
						X=ModifiedUgs2;
						break;
					case "Modified Gas Superficial Velocity 3":
						X=ModifiedUgs3;
						break;
					case "Modified Gas Superficial Velocity 4":
						X=ModifiedUgs4;
						break;
					// The fallback means X is always assigned, even for a title this list does not
					// know.
					default:
						X=Ugs;
						break;
				}
			// Y has its own list. A title found only on the X list, such as "Homogeneous
			// Velocity", falls through to Uls here. A title found only on this list, such as
			// "Barnea Parameter", would give Ugs if chosen for X.
			switch(YaxisTitle){
					case "Gas Superficial Velocity":
						Y=Ugs;
						break;
					case "Liquid Superficial Velocity":
						Y=Uls;							
						break;
					case "Quality":
						Y=quality;
						break;
					case "Mass Flow Flux":
						Y=massFlux;
						break;
					case "Lockhart-Martinelli Parameter (Churchill's equation for friction coefficient)":
						Y=LockhartMartinelliParameter;
						break;
					case "Lockhart-Martinelli Parameter (Blasius's equation for friction coefficient)":
						Y=MartinelliParameter;
						break;
					case "Govier and Omer's Coordinate Y (Reference Fluid: 15.5C Air-Water)":
						Y=GovierAirWaterCoordinateY;
						break;
					case "Govier and Omer's Coordinate Y (Reference Fluid: 6bar R134a)":
						Y=GovierR134aCoordinateY;
						break;
					case "Baker's Coordinate Y (Reference Fluid: 15.5C Air-Water)":
						Y=BakerAirWaterCoordinateY;
						break;
					case "Baker's Coordinate Y (Reference Fluid: 6bar R134a)":
						Y=BakerR134aCoordinateY;
						break;
					case "Volume Flow Ratio":
						Y=volumeFlowRatio;
						break;
					case "Liquid Mass Flow Flux":
						Y=liquidMassFlux;
						break;						
					case "Hewitt's Coordinate Y":
						Y=HewittCoordinateY;
						break;
					case "Liquid Mass Flow Rate":
						Y=liquidMassFlowRate;
						break;
					case "Schicht's Coordinate Y (Reference Fluid: 15.5C Air-Water)":
						Y=SchichtAirWaterCoordinateY;
						break;
					case "Schicht's Coordinate Y (Reference Fluid: 6bar R134a)":
						Y=SchichtR134aCoordinateY;
						break;
					case "Re Number Based on Uls":
						Y=Re_ls;
						break;
					case "We Number Based on Uls":
						Y=We_ls;
						break;
					case "Barnea Parameter":
						Y=BarneaParameter;
						break;
					case "Modified Liquid Superficial Velocity 1":
						Y=ModifiedUls1;
						break;
					case "Modified Liquid Superficial Velocity 2":
						Y=ModifiedUls2;
						break;
					case "Modified Liquid Superficial Velocity 3":
						Y=ModifiedUls3;
						break;
					case "Modified Liquid Superficial Velocity 4":
						Y=ModifiedUls4;
						break;
					// Unknown or null Y titles plot Uls.
					default:
						Y=Uls;
						break;
				}
		}
		
	
		//Set the fonts and compute the data of the chosen source file(s)
		private void InitialSetandCalculation()
		{
			// Sizes in points for the Font constructors below.
			greatFontSize  = 20;
			bigFontSize    = 14;
			middleFontSize = 11;
			smallFontSize  = 8;
			tinyFontSize   = 7;
			microFontSize  = 5;
			
			// The fonts are made once and kept for every later redraw.
			if(greatFont == null)
			{
				// The fonts are always created together, so testing greatFont alone is enough to
				// know whether all ten exist.
				greatFont  = new Font("Arial",greatFontSize);
				bigFont    = new Font("Arial",bigFontSize);
				middleFont = new Font("Arial",middleFontSize);
				smallFont  = new Font("Arial",smallFontSize);
				tinyFont   = new Font("Arial",tinyFontSize);
				microFont  = new Font("Arial",microFontSize);
			
				// In the "Symbol" family the letters r, s, m draw the Greek letters of the titles.
				bigSymbolFont    = new Font("Symbol",bigFontSize);
				middleSymbolFont = new Font("Symbol",middleFontSize);
				smallSymbolFont  = new Font("Symbol",smallFontSize);
				tinySymbolFont   = new Font("Symbol",tinyFontSize);
			}
			
			// The non-short-circuit & evaluates both bool operands, but the result is the same as
			// with &&: a single-map read happens only when a file has been chosen.
			if(singleMapFlag & sourceFile != null)
				sourceData(sourceFile);
			// This is a separate if, not an else. When both singleMapFlag and multiMapFlag are
			// set, both blocks run and the single file is read first.
			if(multiMapFlag)
			{
				// Each group is read with only its own map flag set, in the order of the files.
				firstMapFlag = true;
				// A null file skips only the read. Its flag is still raised and cleared, so the
				// next file always runs with just its own flag set.
				if(sourceFile1of4 != null)
					sourceData(sourceFile1of4);
				firstMapFlag = false;
				secondMapFlag = true;
				if(sourceFile2of4 != null)
					sourceData(sourceFile2of4);
				secondMapFlag = false;
				thirdMapFlag = true;
				if(sourceFile3of4 != null)
					sourceData(sourceFile3of4);
				thirdMapFlag = false;
				fourthMapFlag = true;
				if(sourceFile4of4 != null)
					sourceData(sourceFile4of4);
				// When the block ends, all four group flags are false again.
				fourthMapFlag = false;
			}
		}
	
		//Establish the OriginPoint
		private void OriginPoint()
		{
			// Room is left for the Y title and labels on the left, the X labels and title below,
			// the X unit on the right and the map title and Y unit above.
			mapMargin = 90;
			// Fixed margins of 140 px on the left and 90 px on the other sides. With an 800x600
			// client area, the origin is (140, 510), the X axis ends at (710, 510) and the Y axis
			// ends at (140, 90). The layout follows the current ClientSize, reached through the
			// Data base, on every build.
			origin = new Point(140, ClientSize.Height - 90);
			endPointofXaxis = new Point(ClientSize.Width - 90, origin.Y);
			endPointofYaxis = new Point(origin.X, mapMargin);
			// Axis lengths are the pixel distances between the origin and each end point: 570 px
			// across and 420 px up in the 800x600 example.
			XaxisLength = new Size(endPointofXaxis.X - origin.X, 0);
			YaxisLength = new Size(0, origin.Y - endPointofYaxis.Y);
			// An int width divided by a double count gives a fractional spacing. For example, 570
			// px over 5 divisions is 114 px, and over 7 divisions it is about 81.43 px.
			XaxisUnitLength = XaxisLength.Width / XaxisDivisionNo;
			// 420 px over 4 divisions gives 105 px per Y division.
			YaxisUnitLength = YaxisLength.Height / YaxisDivisionNo;
		}
		
		//Draw out the coordinate axis
		private void CoordinateAxis()
		{
			// One 1 px black pen draws both axes and every tick. It and the two number formats are
			// disposed at the end of the method.
			Pen AxisPen=new Pen(Color.Black,1);
			
			// Major ticks are 8 px long. The half-way minor tick is 6 px and the other minor ticks
			// are 2 px.
			int largeMarker=8;					//Length of a dash that represent 1unit length of axis
			int middleMarker=6;					//Length of a dash that represent half unit length of axis
			int smallMarker=2;					//Length of a dash that represent log(ai) length of axis
			
			// Truncated counts fix the number of major ticks: divisions 0 to N give N + 1 ticks.
			int	   XaxisDivision	  = (int)XaxisDivisionNo;
			int	   YaxisDivision	  = (int)YaxisDivisionNo;
			
			// Index 0 of each array is the tick at the origin and index N is the tick at the axis
			// end. These arrays are scratch storage rebuilt on every call.
			PointF[] Xaxisdash_P	  = new PointF[XaxisDivision+1];
			PointF[] Xaxisdash_Q	  = new PointF[XaxisDivision+1];
			PointF[] Yaxisdash_P	  = new PointF[YaxisDivision+1]; 
			PointF[] Yaxisdash_Q	  = new PointF[YaxisDivision+1]; 
			// Ten slots each, but only indexes 1 to 9 are filled; slot 0 would coincide with the
			// major tick and is never drawn.
			PointF[] XaxisMinorDash_P = new PointF[10];
			PointF[] XaxisMinorDash_Q = new PointF[10];
			PointF[] YaxisMinorDash_P = new PointF[10];
			PointF[] YaxisMinorDash_Q = new PointF[10];
			
			// Label values, one per major tick, computed with the same index as the tick
			// positions.
			double [] XaxisdashNo      = new double[XaxisDivision+1];
			double [] YaxisdashNo      = new double[YaxisDivision+1];
			
			// Y labels are right-aligned so they end just left of the axis; X labels are centred
			// under their ticks.
			StringFormat YaxisNumberFormat = new StringFormat();
			YaxisNumberFormat.Alignment = StringAlignment.Far;
			
			StringFormat XaxisNumberFormat = new StringFormat();
			XaxisNumberFormat.Alignment = StringAlignment.Center;
			
			//Plot the two axis
			coordinateSystem.DrawLine(AxisPen,origin,endPointofXaxis);
			// Both lines start at the origin: one runs right along constant y, the other runs up
			// along constant x.
			coordinateSystem.DrawLine(AxisPen,origin,endPointofYaxis);

			//Draw out the dashes on two axes
			for(int i=0;i<=XaxisDivision;i++)
			{
				// Each major X tick starts on the axis at P and runs down to Q, 8 px lower, since
				// screen y grows downward.
				Xaxisdash_P[i].X=(float)(origin.X + i*XaxisUnitLength);
				Xaxisdash_P[i].Y=origin.Y;
				Xaxisdash_Q[i].X=(float)(origin.X + i*XaxisUnitLength);
				Xaxisdash_Q[i].Y=origin.Y + largeMarker;
				coordinateSystem.DrawLine(AxisPen, Xaxisdash_P[i],Xaxisdash_Q[i]);
				
				//Compute the Xaxis Number
				switch(XaxisScale)
				{
					case "Linear":
						// Linear labels are evenly spaced between the limits. With Xmin 0, Xmax 10
						// and 5 divisions they read 0, 2, 4, 6, 8 and 10. The label is then drawn
						// centred 10 px below the tick.
						XaxisdashNo[i] = Xmin + i*(Xmax-Xmin)/XaxisDivisionNo;
						break;
					default:		//Logarithmic scale
						// Logarithmic labels multiply the minimum by a power of ten: Xmin 1 with 3
						// divisions gives 1, 10, 100 and 1000. An Xmin of 0 makes every
						// logarithmic label 0.
						XaxisdashNo[i] = Xmin * System.Math.Pow(10,i);
						break;
				}
				//Draw out the Xaxis number
				coordinateSystem.DrawString(XaxisdashNo[i].ToString(),smallFont,Brushes.Black,Xaxisdash_P[i].X,Xaxisdash_P[i].Y + 10,XaxisNumberFormat);
				//Draw out the nods that represented log(ai) on Xaxis
				if(i<XaxisDivision)
				{
					// Minor ticks are drawn only inside a division, so none pass the last major
					// tick; j runs from 1 to 9.
					for(int j=1;j<10;j++)
					{
						switch(XaxisScale)
						{
							case "Linear":
								// Linear minor ticks sit at j tenths of a division. At 114 px per
								// division, j = 3 is 34.2 px past the major tick, and j = 5, the
								// half-way point, gets the 6 px marker.
								XaxisMinorDash_P[j].X=(float)(Xaxisdash_P[i].X + j *XaxisUnitLength/10);
								if(j!=5)
								{
									XaxisMinorDash_Q[j].Y=origin.Y + smallMarker;
								}
								else
								{
									XaxisMinorDash_Q[j].Y=origin.Y + middleMarker;
								}
								break;
							default:
								// Logarithmic minor ticks sit at log10(j+1) of a decade. j = 1
								// marks the 2 at 0.301, about 34.3 px of 114. j = 4 marks the 5 at
								// 0.699 and gets the 6 px marker. j = 9 gives log10(10) = 1, which
								// lands on the next major tick.
								XaxisMinorDash_P[j].X=(float)(Xaxisdash_P[i].X + XaxisUnitLength * System.Math.Log10(j+1));
								if(j!=4)
								{
									XaxisMinorDash_Q[j].Y=origin.Y + smallMarker;
								}
								else
								{
									XaxisMinorDash_Q[j].Y=origin.Y + middleMarker;
								}
								break;
						}	
						// On both scales the minor tick starts on the axis and drops straight down
						// to the length chosen above.
						XaxisMinorDash_P[j].Y=origin.Y;
						XaxisMinorDash_Q[j].X=XaxisMinorDash_P[j].X;
						coordinateSystem.DrawLine(AxisPen, XaxisMinorDash_P[j],XaxisMinorDash_Q[j]);
					}	
				}	
			}

			// Y ticks mirror the X ticks: they are placed by subtracting from origin.Y and point
			// left, away from the plot area.
			for (int i=0;i<=YaxisDivision;i++)
			{
				
				Yaxisdash_P[i].X = origin.X;
				// With origin.Y 510 and 105 px per division, tick i = 2 is at y = 300.
				Yaxisdash_P[i].Y = (float)(origin.Y - i * YaxisUnitLength);
				Yaxisdash_Q[i].X = origin.X - largeMarker;
				Yaxisdash_Q[i].Y = (float)(origin.Y - i * YaxisUnitLength);
				coordinateSystem.DrawLine(AxisPen,Yaxisdash_P[i],Yaxisdash_Q[i]);

				//Compute the Yaxis Number
				switch(YaxisScale)
				{
					case "Linear":
						// Linear Y labels work as on the X axis. Ymin 0, Ymax 2 and 4 divisions
						// give 0, 0.5, 1, 1.5 and 2.
						YaxisdashNo[i] = Ymin + i*(Ymax-Ymin)/YaxisDivisionNo;
						break;
					default:		//Logarithmic scale
						// Logarithmic Y labels are Ymin times 10 to the power i, one decade per
						// division, and Ymax is not used.
						YaxisdashNo[i] = Ymin * System.Math.Pow(10,i);
						break;
				}

				// Right-aligned labels end 7 px left of the axis, one pixel past the 8 px tick,
				// and start 8 px above the tick's height.
				coordinateSystem.DrawString(YaxisdashNo[i].ToString(),smallFont,Brushes.Black,Yaxisdash_P[i].X - 7f, Yaxisdash_P[i].Y - 8, YaxisNumberFormat);

				// Minor ticks are skipped after the last major tick, just as on the X axis.
				if (i<YaxisDivision)
				{
					for(int j=1; j<10; j++)
					{
						
						YaxisMinorDash_P[j].X = origin.X;
						switch(YaxisScale)
						{
							case "Linear":
								// Linear Y minor ticks go up from each major tick in tenths of a
								// division, and the fifth gets the longer marker.
								YaxisMinorDash_P[j].Y = (float)(Yaxisdash_P[i].Y - j *YaxisUnitLength/10);
								if(j != 5)
								{
									YaxisMinorDash_Q[j].X = origin.X - smallMarker;
								}
								else
								{
									YaxisMinorDash_Q[j].X = origin.X - middleMarker;
								}
								break;
							default:
								// Logarithmic Y minor ticks go up by log10(j+1) of a division, and
								// j = 4, the 5 mark, gets the longer marker.
								YaxisMinorDash_P[j].Y = (float)(Yaxisdash_P[i].Y - YaxisUnitLength * System.Math.Log10(j+1));
								if(j != 4)
								{
									YaxisMinorDash_Q[j].X = origin.X - smallMarker;
								}
								else
								{
									YaxisMinorDash_Q[j].X = origin.X - middleMarker;
								}
								break;
						}	
						// Y minor ticks are horizontal: both ends share the same y and run left
						// from the axis.
						YaxisMinorDash_Q[j].Y = YaxisMinorDash_P[j].Y;
						coordinateSystem.DrawLine(AxisPen, YaxisMinorDash_P[j], YaxisMinorDash_Q[j]);
					}	
				}					
			}
			// Releases the GDI+ objects made at the start of this method.
			AxisPen.Dispose();
			YaxisNumberFormat.Dispose();
			XaxisNumberFormat.Dispose();
		}
		
		//Show the Axis title
		private void CoordinateTitle()
		{
			// Stays empty when neither map flag is set, and an empty heading is then drawn.
			string mapTitle="";
			
			//Draw out the Xaxis unit
			titleFormat=new StringFormat();
			// Before each group the alignment is switched, so the called method draws relative to
			// the left edge, right edge or centre of its anchor: Near for the X unit, Far for the
			// Y unit, Center for both titles and the heading.
			titleFormat.Alignment = StringAlignment.Near;
			// Each group follows the same pattern: move the drawing origin to an anchor, draw at
			// small offsets from (0, 0), then move back by the exact negative. The X unit anchor
			// is 10 px right of the X axis end and 12 px up, for example (720, 498) for an axis
			// ending at (710, 510).
			coordinateSystem.TranslateTransform(endPointofXaxis.X+10,endPointofXaxis.Y-12);
			XCoordinateUnitSymbol();
			coordinateSystem.TranslateTransform(-(endPointofXaxis.X+10),-(endPointofXaxis.Y-12));


			//Draw out the Yaxis unit
			titleFormat.Alignment = StringAlignment.Far;
			// The Y unit anchor is 25 px above the top of the Y axis, for example (140, 65).
			coordinateSystem.TranslateTransform(endPointofYaxis.X,endPointofYaxis.Y-25);
			YCoordinateUnitSymbol();
			coordinateSystem.TranslateTransform(-endPointofYaxis.X,-(endPointofYaxis.Y-25));
			
			//Draw out the Xaxis title symbol
			titleFormat.Alignment = StringAlignment.Center;
			// The X title anchor is the integer midpoint of the X axis, 28 px below it: with 140
			// and 710 that is (425, 538). The reverse move uses -(a+b)/2, and because integer
			// division truncates toward zero it yields exactly -425, so the origin returns to
			// where it was.
			coordinateSystem.TranslateTransform((origin.X+endPointofXaxis.X)/2,origin.Y+28);
			XCoordinateSymbol();
			coordinateSystem.TranslateTransform(-(origin.X+endPointofXaxis.X)/2,-(origin.Y+28));
			
			//Draw out the Yaxis title symbol
			coordinateSystem.TranslateTransform(origin.X-70,(origin.Y+endPointofYaxis.Y)/2);
			// Rotating after translating turns the text 90 degrees counterclockwise about the
			// anchor, so it reads upward. In this frame local +x points up the screen and local +y
			// points right, so negative y offsets in YCoordinateSymbol move text left, away from
			// the tick labels.
			coordinateSystem.RotateTransform(-90);
			YCoordinateSymbol();
			
			//Rotate back and translate the coordinate system 
			coordinateSystem.RotateTransform(90);
			// The undo runs in reverse order, rotation first and then translation, so the two
			// cancel. In any other order the heading below would be drawn in a shifted or turned
			// frame.
			coordinateSystem.TranslateTransform(-(origin.X-70),-(origin.Y+endPointofYaxis.Y)/2);

			//According to the "singleFile" or "multiFile", "fluidType" will be selected 
			if(singleMapFlag)
			{
				// An R134a heading gives only diameter and pressure; other fluids also give the
				// fluid name and fluidT. Diameter is multiplied by 1000 and rounded to two
				// decimals (0.00635 gives 6.35). Pressure is divided by 100000 and rounded to a
				// whole number (612000 gives 6). Math.Round's default rounds an exact half to
				// even, so 650000 gives 6.
				if(fluid=="R134a")
					mapTitle="Diameter: "+ Math.Round(diameter*1000,2) + " mm / Pressure: " + Math.Round(averageP/100000) + " bar";
				else
					mapTitle=fluid + ", D = "+ Math.Round(diameter*1000,2) + " mm, P = " + Math.Round(averageP/100000)+ " bar" + ", T = "+ fluidT + " C";
				
			}
			// This test comes after the single-map case, so when both flags are set this fixed
			// heading replaces the single-map one.
			if(multiMapFlag)
			{
				mapTitle="Comparison Transition Boundaries";
			}
			// titleFormat is still Center from the X title, so the heading is centred over the X
			// axis midpoint, 60 px above the Y axis top: y = 30 with the 90 px margin.
			coordinateSystem.DrawString(mapTitle,bigFont,Brushes.Black,(origin.X+endPointofXaxis.X)/2,endPointofYaxis.Y-60,titleFormat);	
			// Once this runs, the symbol and unit methods must not be called again before
			// CoordinateTitle recreates the format.
			titleFormat.Dispose();
		}

		//Mark the Xaxis title 
		private void XCoordinateSymbol()
		{
			// Each case builds its title from separate DrawString calls at hand-tuned offsets
			// around the translated anchor. With Center alignment, each x is the centre of its
			// piece. Subscripts are smaller and lower, underscore strings act as fraction bars,
			// and greatFont parentheses wrap groups, with a tinyFont exponent to the right. Moving
			// one piece means rechecking its neighbours.
			switch(XaxisTitle){
				case "Gas Superficial Velocity":
					// The letter is drawn at the anchor and its tinyFont subscript 12 px right and
					// 10 px down.
					coordinateSystem.DrawString("u",bigFont,Brushes.Black,0,0,titleFormat);
					coordinateSystem.DrawString("gs",tinyFont,Brushes.Black,12,10,titleFormat);
				    break;
				case "Liquid Superficial Velocity":
					coordinateSystem.DrawString("u",bigFont,Brushes.Black,0,0,titleFormat);
					coordinateSystem.DrawString("ls",tinyFont,Brushes.Black,12,10,titleFormat);
				    break;
				case "Quality":
					coordinateSystem.DrawString("x",bigFont,Brushes.Black,0,0,titleFormat);
					break;
				case "Mass Flow Flux":
					coordinateSystem.DrawString("G",bigFont,Brushes.Black,0,0,titleFormat);
					break;
				case "Lockhart-Martinelli Parameter (Churchill's equation for friction coefficient)":
					coordinateSystem.DrawString("X",bigFont,Brushes.Black,0,0,titleFormat);
					coordinateSystem.DrawString("(Friction coefficient is based on Churchill's equation)",smallFont,Brushes.Black,0,20,titleFormat);
					break;
				case "Lockhart-Martinelli Parameter (Blasius's equation for friction coefficient)":
					coordinateSystem.DrawString("X",bigFont,Brushes.Black,0,0,titleFormat);
					coordinateSystem.DrawString("(Friction coefficient is based on Blasius's equation)",smallFont,Brushes.Black,0,20,titleFormat);
					break;
				case "Govier and Omer's Coordinate X (Reference Fluid: 15.5C Air-Water)":
					// Two bracketed ratios, each a numerator, an underscore bar and a denominator.
					// The first has exponent 1/3 and the second 1/4, and the velocity symbol with
					// subscript gs comes last. The first group has negative x, left of the anchor.
					coordinateSystem.DrawString("u",middleSymbolFont,Brushes.Black,-70,0,titleFormat);
					coordinateSystem.DrawString("gref",tinyFont,Brushes.Black,-55,10,titleFormat);
					coordinateSystem.DrawString("____",smallFont,Brushes.Black,-60,8,titleFormat);
					coordinateSystem.DrawString("u",middleSymbolFont,Brushes.Black,-63,18,titleFormat);
					coordinateSystem.DrawString("g",tinyFont,Brushes.Black,-55,28,titleFormat);
					coordinateSystem.DrawString("(   )",greatFont,Brushes.Black,-60,0,titleFormat);
					coordinateSystem.DrawString("1/3",tinyFont,Brushes.Black,-27,0,titleFormat);
					coordinateSystem.DrawString("u    s",middleSymbolFont,Brushes.Black,10,0,titleFormat);
					coordinateSystem.DrawString("lref     ref",tinyFont,Brushes.Black,22,10,titleFormat);
					coordinateSystem.DrawString("_______",smallFont,Brushes.Black,17,8,titleFormat);
					coordinateSystem.DrawString("u s",middleSymbolFont,Brushes.Black,17,18,titleFormat);
					coordinateSystem.DrawString("l",tinyFont,Brushes.Black,15,28,titleFormat);
					coordinateSystem.DrawString("(     )",greatFont,Brushes.Black,17,0,titleFormat);
					coordinateSystem.DrawString("1/4",tinyFont,Brushes.Black,60,0,titleFormat);
					coordinateSystem.DrawString("u",middleFont,Brushes.Black,73,12,titleFormat);
					coordinateSystem.DrawString("gs",tinyFont,Brushes.Black,85,22,titleFormat);
					// The reference-fluid note sits 45 px below the anchor. The micro-size "o" at
					// (74, 43) is drawn just above that note, and only the air-water variants draw
					// it.
					coordinateSystem.DrawString("(Reference fluid: air-water at 15.5 C and 1 bar)",smallFont,Brushes.Black,0,45,titleFormat);
					coordinateSystem.DrawString("o",microFont,Brushes.Black,74,43,titleFormat);
					break;
				// Identical to the air-water case except for the note text and the missing micro
				// "o", so a layout change has to be made in both cases.
				case "Govier and Omer's Coordinate X (Reference Fluid: 6bar R134a)":
					coordinateSystem.DrawString("u",middleSymbolFont,Brushes.Black,-70,0,titleFormat);
					coordinateSystem.DrawString("gref",tinyFont,Brushes.Black,-55,10,titleFormat);
					coordinateSystem.DrawString("____",smallFont,Brushes.Black,-60,8,titleFormat);
					coordinateSystem.DrawString("u",middleSymbolFont,Brushes.Black,-63,18,titleFormat);
					coordinateSystem.DrawString("g",tinyFont,Brushes.Black,-55,28,titleFormat);
					coordinateSystem.DrawString("(   )",greatFont,Brushes.Black,-60,0,titleFormat);
					coordinateSystem.DrawString("1/3",tinyFont,Brushes.Black,-27,0,titleFormat);
					coordinateSystem.DrawString("u    s",middleSymbolFont,Brushes.Black,10,0,titleFormat);
					coordinateSystem.DrawString("lref     ref",tinyFont,Brushes.Black,22,10,titleFormat);
					coordinateSystem.DrawString("_______",smallFont,Brushes.Black,17,8,titleFormat);
					coordinateSystem.DrawString("u s",middleSymbolFont,Brushes.Black,17,18,titleFormat);
					coordinateSystem.DrawString("l",tinyFont,Brushes.Black,15,28,titleFormat);
					coordinateSystem.DrawString("(     )",greatFont,Brushes.Black,17,0,titleFormat);
					coordinateSystem.DrawString("1/4",tinyFont,Brushes.Black,60,0,titleFormat);
					coordinateSystem.DrawString("u",middleFont,Brushes.Black,73,12,titleFormat);
					coordinateSystem.DrawString("gs",tinyFont,Brushes.Black,85,22,titleFormat);
					coordinateSystem.DrawString("(Reference fluid: Saturated R134a at 6 bar)",smallFont,Brushes.Black,0,45,titleFormat);
					break;
				case "Baker's Coordinate X (Reference Fluid: 15.5C Air-Water)":
					// One bracketed ratio of symbol-font letters with subscripts, exponent 1/2,
					// then G with subscript gs further right.
					coordinateSystem.DrawString("r    r",middleSymbolFont,Brushes.Black,-10,0,titleFormat);
					coordinateSystem.DrawString("gref    lref",tinyFont,Brushes.Black,2,10,titleFormat);
					coordinateSystem.DrawString("_______",smallFont,Brushes.Black,-1,8,titleFormat);
					coordinateSystem.DrawString("r r",middleSymbolFont,Brushes.Black,-1,18,titleFormat);
					coordinateSystem.DrawString("g   l",tinyFont,Brushes.Black,4,28,titleFormat);
					coordinateSystem.DrawString("(     )",greatFont,Brushes.Black,-1,0,titleFormat);
					coordinateSystem.DrawString("1/2",tinyFont,Brushes.Black,40,0,titleFormat);
					coordinateSystem.DrawString("G",middleFont,Brushes.Black,53,12,titleFormat);
					coordinateSystem.DrawString("gs",tinyFont,Brushes.Black,66,22,titleFormat);
					coordinateSystem.DrawString("(Reference fluid: air-water at 15.5 C and 1 bar)",smallFont,Brushes.Black,0,45,titleFormat);
					coordinateSystem.DrawString("o",microFont,Brushes.Black,74,43,titleFormat);
					break;
				case "Baker's Coordinate X (Reference Fluid: 6bar R134a)":
					// Same layout as the air-water Baker case apart from the note and the missing
					// "o".
					coordinateSystem.DrawString("r    r",middleSymbolFont,Brushes.Black,-10,0,titleFormat);
					coordinateSystem.DrawString("gref    lref",tinyFont,Brushes.Black,2,10,titleFormat);
					coordinateSystem.DrawString("_______",smallFont,Brushes.Black,-1,8,titleFormat);
					coordinateSystem.DrawString("r r",middleSymbolFont,Brushes.Black,-1,18,titleFormat);
					coordinateSystem.DrawString("g   l",tinyFont,Brushes.Black,4,28,titleFormat);
					coordinateSystem.DrawString("(     )",greatFont,Brushes.Black,-1,0,titleFormat);
					coordinateSystem.DrawString("1/2",tinyFont,Brushes.Black,40,0,titleFormat);
					coordinateSystem.DrawString("G",middleFont,Brushes.Black,53,12,titleFormat);
					coordinateSystem.DrawString("gs",tinyFont,Brushes.Black,66,22,titleFormat);
					coordinateSystem.DrawString("(Reference fluid: Saturated R134a at 6 bar)",smallFont,Brushes.Black,0,45,titleFormat);
					break;
				// The subscript is 10 px right of the letter here, 2 px closer than in the
				// superficial velocity cases.
				case "Homogeneous Velocity":
					coordinateSystem.DrawString("u",bigFont,Brushes.Black,0,0,titleFormat);
					coordinateSystem.DrawString("h",tinyFont,Brushes.Black,10,10,titleFormat);
					break;
				case "Gas Mass Flow Flux":
					coordinateSystem.DrawString("G",bigFont,Brushes.Black,0,0,titleFormat);
					coordinateSystem.DrawString("gs",tinyFont,Brushes.Black,14,10,titleFormat);
					break;
				case "Froude Number":
					// The two-letter symbol needs its subscript at 13 px.
					coordinateSystem.DrawString("Fr",bigFont,Brushes.Black,0,0,titleFormat);
					coordinateSystem.DrawString("h",tinyFont,Brushes.Black,13,10,titleFormat);
					break;
				case "Hewitt's Coordinate X":
					coordinateSystem.DrawString("u",bigFont,Brushes.Black,-15,0,titleFormat);
					// The letter u is followed by a raised tinyFont 2 at (-6, 2) and a symbol-font
					// letter at 10. Both subscripts come from one spaced tinyFont string, so the
					// spaces inside it set their gap.
					coordinateSystem.DrawString("r",bigSymbolFont,Brushes.Black,10,0,titleFormat);
					coordinateSystem.DrawString("gs    g",tinyFont,Brushes.Black,5,12,titleFormat);
					coordinateSystem.DrawString("2",tinyFont,Brushes.Black,-6,2,titleFormat);
					break;
				case "Superficial Velocity Ratio":
					// Both velocity symbols and the slash are in one bigFont string. The
					// subscripts are one spaced string, and the spaces line each subscript up
					// under its letter.
					coordinateSystem.DrawString("u  /u",bigFont,Brushes.Black,0,0,titleFormat);
					coordinateSystem.DrawString("gs     ls",tinyFont,Brushes.Black,10,10,titleFormat);
					break;
				case "Gas Mass Flow Rate":
					coordinateSystem.DrawString("m",bigFont,Brushes.Black,0,0,titleFormat);
					coordinateSystem.DrawString("g",tinyFont,Brushes.Black,10,10,titleFormat);
					break;
				// Four groups run left to right: an unbracketed G ratio, a bracketed ratio of
				// symbol-font letters with exponent 1/2, an unbracketed symbol-font ratio, and a
				// bracketed ratio with squared terms and exponent 1/3. The colon on the next line
				// belongs to the case label; its placement is only layout.
				case "Schicht's Coordinate X (Reference Fluid: 15.5C Air-Water)"
					: coordinateSystem.DrawString("G",middleFont,Brushes.Black,-100,0,titleFormat);
					coordinateSystem.DrawString("ls",tinyFont,Brushes.Black,-85,8,titleFormat);
					coordinateSystem.DrawString("___",smallFont,Brushes.Black,-95,6,titleFormat);
					coordinateSystem.DrawString("G",middleFont,Brushes.Black,-100,22,titleFormat);
					coordinateSystem.DrawString("gs",tinyFont,Brushes.Black,-85,30,titleFormat);
					coordinateSystem.DrawString("r r",middleSymbolFont,Brushes.Black,-41,-2,titleFormat);
					coordinateSystem.DrawString("g   l",tinyFont,Brushes.Black,-36,8,titleFormat);
					coordinateSystem.DrawString("_______",smallFont,Brushes.Black,-41,6,titleFormat);
					coordinateSystem.DrawString("r    r",middleSymbolFont,Brushes.Black,-50,18,titleFormat);
					coordinateSystem.DrawString("gref    lref",tinyFont,Brushes.Black,-38,30,titleFormat);					
					coordinateSystem.DrawString("(     )",greatFont,Brushes.Black,-41,0,titleFormat);
					coordinateSystem.DrawString("1/2",tinyFont,Brushes.Black,0,0,titleFormat);
					coordinateSystem.DrawString("s",middleSymbolFont,Brushes.Black,13,-2,titleFormat);
					coordinateSystem.DrawString("ref",tinyFont,Brushes.Black,25,10,titleFormat);
					coordinateSystem.DrawString("____",smallFont,Brushes.Black,20,6,titleFormat);
					coordinateSystem.DrawString("s",middleSymbolFont,Brushes.Black,17,18,titleFormat);
					
					coordinateSystem.DrawString("m  r",middleSymbolFont,Brushes.Black,67,-2,titleFormat);
					coordinateSystem.DrawString("l    lref",tinyFont,Brushes.Black,82,10,titleFormat);
					coordinateSystem.DrawString("2",tinyFont,Brushes.Black,86,-2,titleFormat);
					coordinateSystem.DrawString("_______",smallFont,Brushes.Black,77,6,titleFormat);
					coordinateSystem.DrawString("m    r",middleSymbolFont,Brushes.Black,73,18,titleFormat);
					coordinateSystem.DrawString("lref     l",tinyFont,Brushes.Black,82,30,titleFormat);
					coordinateSystem.DrawString("2",tinyFont,Brushes.Black,97,22,titleFormat);
					coordinateSystem.DrawString("(     )",greatFont,Brushes.Black,77,0,titleFormat);
					coordinateSystem.DrawString("1/3",tinyFont,Brushes.Black,120,0,titleFormat);
					coordinateSystem.DrawString("(Reference fluid: air-water at 15.5 C and 1 bar)",smallFont,Brushes.Black,0,45,titleFormat);
					coordinateSystem.DrawString("o",microFont,Brushes.Black,74,43,titleFormat);
					break;
				// Same pieces and offsets as the air-water Schicht case; only the note differs and
				// the "o" is absent.
				case "Schicht's Coordinate X (Reference Fluid: 6bar R134a)":
					coordinateSystem.DrawString("G",middleFont,Brushes.Black,-100,0,titleFormat);
					coordinateSystem.DrawString("ls",tinyFont,Brushes.Black,-85,8,titleFormat);
					coordinateSystem.DrawString("___",smallFont,Brushes.Black,-95,6,titleFormat);
					coordinateSystem.DrawString("G",middleFont,Brushes.Black,-100,22,titleFormat);
					coordinateSystem.DrawString("gs",tinyFont,Brushes.Black,-85,30,titleFormat);
					coordinateSystem.DrawString("r r",middleSymbolFont,Brushes.Black,-41,-2,titleFormat);
					coordinateSystem.DrawString("g   l",tinyFont,Brushes.Black,-36,8,titleFormat);
					coordinateSystem.DrawString("_______",smallFont,Brushes.Black,-41,6,titleFormat);
					coordinateSystem.DrawString("r    r",middleSymbolFont,Brushes.Black,-50,18,titleFormat);
					coordinateSystem.DrawString("gref    lref",tinyFont,Brushes.Black,-38,30,titleFormat);					
					coordinateSystem.DrawString("(     )",greatFont,Brushes.Black,-41,0,titleFormat);
					coordinateSystem.DrawString("1/2",tinyFont,Brushes.Black,0,0,titleFormat);
					coordinateSystem.DrawString("s",middleSymbolFont,Brushes.Black,13,-2,titleFormat);
					coordinateSystem.DrawString("ref",tinyFont,Brushes.Black,25,10,titleFormat);
					coordinateSystem.DrawString("____",smallFont,Brushes.Black,20,6,titleFormat);
					coordinateSystem.DrawString("s",middleSymbolFont,Brushes.Black,17,18,titleFormat);
					
					coordinateSystem.DrawString("m  r",middleSymbolFont,Brushes.Black,67,-2,titleFormat);
					coordinateSystem.DrawString("l    lref",tinyFont,Brushes.Black,82,10,titleFormat);
					coordinateSystem.DrawString("2",tinyFont,Brushes.Black,86,-2,titleFormat);
					coordinateSystem.DrawString("_______",smallFont,Brushes.Black,77,6,titleFormat);
					coordinateSystem.DrawString("m    r",middleSymbolFont,Brushes.Black,73,18,titleFormat);
					coordinateSystem.DrawString("lref     l",tinyFont,Brushes.Black,82,30,titleFormat);
					coordinateSystem.DrawString("2",tinyFont,Brushes.Black,97,22,titleFormat);
					coordinateSystem.DrawString("(     )",greatFont,Brushes.Black,77,0,titleFormat);
					coordinateSystem.DrawString("1/3",tinyFont,Brushes.Black,120,0,titleFormat);
					coordinateSystem.DrawString("(Reference fluid: Saturated R134a at 6 bar)",smallFont,Brushes.Black,0,45,titleFormat);
					break;
				case "Re Number Based on Ugs":
					// The subscript is 20 px right to clear the two-letter "Re"; the We case uses
					// 24 px.
					coordinateSystem.DrawString("Re",bigFont,Brushes.Black,0,0,titleFormat);
					coordinateSystem.DrawString("gs",tinyFont,Brushes.Black,20,10,titleFormat);
					break;
				case "We Number Based on Ugs":
					coordinateSystem.DrawString("We",bigFont,Brushes.Black,0,0,titleFormat);
					coordinateSystem.DrawString("gs",tinyFont,Brushes.Black,24,10,titleFormat);
					break;
				case "Modified Gas Superficial Velocity 1":
					// u with subscript gs, left of a bracketed fraction. The numerator is a symbol
					// letter with subscript g. The denominator is gD followed by a bracketed
					// difference. The whole fraction is raised to 1/2.
					coordinateSystem.DrawString("u",bigFont,Brushes.Black,-55,10,titleFormat);
					coordinateSystem.DrawString("gs",tinyFont,Brushes.Black,-43,20,titleFormat);
					coordinateSystem.DrawString("r",middleSymbolFont,Brushes.Black,7,-2,titleFormat);
					coordinateSystem.DrawString("g",tinyFont,Brushes.Black,15,10,titleFormat);
					coordinateSystem.DrawString("_________",smallFont,Brushes.Black,8,6,titleFormat);
					coordinateSystem.DrawString("gD",middleFont,Brushes.Black,-15,22,titleFormat);
					coordinateSystem.DrawString("(r -r )",middleSymbolFont,Brushes.Black,24,20,titleFormat);
					coordinateSystem.DrawString("l       g",tinyFont,Brushes.Black,28,32,titleFormat);
					coordinateSystem.DrawString("(       )",greatFont,Brushes.Black,10,0,titleFormat);
					coordinateSystem.DrawString("1/2",tinyFont,Brushes.Black,60,0,titleFormat);
					break;
				case "Modified Gas Superficial Velocity 2":
					// Like variant 1, but the bar is wider and the denominator holds a microFont
					// 1/2 exponent, so the leading u moves 12 px further left to make room.
					coordinateSystem.DrawString("u",bigFont,Brushes.Black,-67,10,titleFormat);
					coordinateSystem.DrawString("gs",tinyFont,Brushes.Black,-55,20,titleFormat);
					coordinateSystem.DrawString("r",middleSymbolFont,Brushes.Black,7,-2,titleFormat);
					coordinateSystem.DrawString("g",tinyFont,Brushes.Black,15,10,titleFormat);
					coordinateSystem.DrawString("___________",smallFont,Brushes.Black,9,6,titleFormat);
					coordinateSystem.DrawString("(g",middleFont,Brushes.Black,-30,22,titleFormat);
					coordinateSystem.DrawString("s(r -r ))",middleSymbolFont,Brushes.Black,14,20,titleFormat);
					coordinateSystem.DrawString("1/2",microFont,Brushes.Black,53,23,titleFormat);
					coordinateSystem.DrawString("l       g",tinyFont,Brushes.Black,20,32,titleFormat);
					coordinateSystem.DrawString("(         )",greatFont,Brushes.Black,9,0,titleFormat);
					coordinateSystem.DrawString("1/2",tinyFont,Brushes.Black,68,0,titleFormat);
					break;
				case "Modified Gas Superficial Velocity 3":
					// The widest layout has three groups: a u over D fraction, a bracketed
					// fraction like variant 2, and a bracketed fraction with a symbol-letter
					// numerator. Each group ends in a 1/2 exponent, and the pieces span from x
					// -112 to 118.
					coordinateSystem.DrawString("u",middleFont,Brushes.Black,-112,0,titleFormat);
					coordinateSystem.DrawString("gs",tinyFont,Brushes.Black,-100,8,titleFormat);
					coordinateSystem.DrawString("___",smallFont,Brushes.Black,-107,6,titleFormat);
					coordinateSystem.DrawString("D",middleFont,Brushes.Black,-107,22,titleFormat);
					coordinateSystem.DrawString("r",middleSymbolFont,Brushes.Black,-38,-2,titleFormat);
					coordinateSystem.DrawString("g",tinyFont,Brushes.Black,-30,10,titleFormat);
					coordinateSystem.DrawString("___________",smallFont,Brushes.Black,-36,6,titleFormat);
					coordinateSystem.DrawString("(g",middleFont,Brushes.Black,-75,22,titleFormat);
					coordinateSystem.DrawString("s(r -r ))",middleSymbolFont,Brushes.Black,-31,20,titleFormat);
					coordinateSystem.DrawString("1/2",microFont,Brushes.Black,8,23,titleFormat);
					coordinateSystem.DrawString("l       g",tinyFont,Brushes.Black,-25,32,titleFormat);
					coordinateSystem.DrawString("(         )",greatFont,Brushes.Black,-36,0,titleFormat);
					coordinateSystem.DrawString("1/2",tinyFont,Brushes.Black,23,0,titleFormat);
					coordinateSystem.DrawString("s",middleSymbolFont,Brushes.Black,68,-2,titleFormat);
					coordinateSystem.DrawString("________",smallFont,Brushes.Black,70,6,titleFormat);
					coordinateSystem.DrawString("g",middleFont,Brushes.Black,45,22,titleFormat);
					coordinateSystem.DrawString("(r -r )",middleSymbolFont,Brushes.Black,77,20,titleFormat);
					coordinateSystem.DrawString("l       g",tinyFont,Brushes.Black,81,32,titleFormat);
					coordinateSystem.DrawString("(      )",greatFont,Brushes.Black,70,0,titleFormat);
					coordinateSystem.DrawString("1/2",tinyFont,Brushes.Black,118,0,titleFormat);
					break;
				case "Modified Gas Superficial Velocity 4":
					// The shortest variant: u with subscript gs, then a bracketed fraction of two
					// symbol-font letters raised to 1/4.
					coordinateSystem.DrawString("u",bigFont,Brushes.Black,-35,10,titleFormat);
					coordinateSystem.DrawString("gs",tinyFont,Brushes.Black,-23,20,titleFormat);
					coordinateSystem.DrawString("r",middleSymbolFont,Brushes.Black,7,-2,titleFormat);
					coordinateSystem.DrawString("g",tinyFont,Brushes.Black,15,10,titleFormat);
					coordinateSystem.DrawString("____",smallFont,Brushes.Black,10,6,titleFormat);
					coordinateSystem.DrawString("g",middleFont,Brushes.Black,2,22,titleFormat);
					coordinateSystem.DrawString("s",middleSymbolFont,Brushes.Black,16,20,titleFormat);
					coordinateSystem.DrawString("(   )",greatFont,Brushes.Black,10,0,titleFormat);
					coordinateSystem.DrawString("1/4",tinyFont,Brushes.Black,40,0,titleFormat);
					break;
				default :
					// Unknown titles print their raw text in middleFont, 5 px below the anchor.
					coordinateSystem.DrawString(XaxisTitle,middleFont,Brushes.Black,0,5,titleFormat);
					break;
				
			}
		}
		
		//Mark the Yaxis title 
		private void YCoordinateSymbol()
		{
			// Same approach as XCoordinateSymbol, but drawn in the rotated frame set by
			// CoordinateTitle, where negative y moves text left on screen. Many cases copy an X
			// layout with every y shifted by the same amount, such as -20 or -30.
			switch(YaxisTitle)
			{
				case "Gas Superficial Velocity":
					coordinateSystem.DrawString("u",bigFont,Brushes.Black,0,0,titleFormat);
					coordinateSystem.DrawString("gs",tinyFont,Brushes.Black,12,10,titleFormat);
				    break;
				case "Liquid Superficial Velocity":
					coordinateSystem.DrawString("u",bigFont,Brushes.Black,0,0,titleFormat);
					coordinateSystem.DrawString("ls",tinyFont,Brushes.Black,12,10,titleFormat);
				    break;
				case "Quality":
					coordinateSystem.DrawString("x",bigFont,Brushes.Black,0,0,titleFormat);
					break;
				case "Mass Flow Flux":
					coordinateSystem.DrawString("G",bigFont,Brushes.Black,0,0,titleFormat);
					break;
				case "Lockhart-Martinelli Parameter (Churchill's equation for friction coefficient)":
					// The symbol is raised 10 px and the equation note is 10 px below the anchor,
					// keeping both lines near the anchor in the rotated frame.
					coordinateSystem.DrawString("X",bigFont,Brushes.Black,0,-10,titleFormat);
					coordinateSystem.DrawString("(Friction coefficient is based on Churchill's equation)",smallFont,Brushes.Black,0,10,titleFormat);
					break;
				case "Lockhart-Martinelli Parameter (Blasius's equation for friction coefficient)":
					coordinateSystem.DrawString("X",bigFont,Brushes.Black,0,-10,titleFormat);
					coordinateSystem.DrawString("(Friction coefficient is based on Blasius's equation)",smallFont,Brushes.Black,0,10,titleFormat);
					break;
				case "Govier and Omer's Coordinate Y (Reference Fluid: 15.5C Air-Water)":
					// Only the second bracketed ratio of the X formula is drawn, with exponent
					// 1/4, followed by u with subscript ls. The note is 15 px below the anchor,
					// with the "o" 2 px above it.
					coordinateSystem.DrawString("u    s",middleSymbolFont,Brushes.Black,-10,-30,titleFormat);
					coordinateSystem.DrawString("lref     ref",tinyFont,Brushes.Black,2,-20,titleFormat);
					coordinateSystem.DrawString("_______",smallFont,Brushes.Black,-3,-22,titleFormat);
					coordinateSystem.DrawString("u s",middleSymbolFont,Brushes.Black,-3,-12,titleFormat);
					coordinateSystem.DrawString("l",tinyFont,Brushes.Black,-5,-2,titleFormat);
					coordinateSystem.DrawString("(     )",greatFont,Brushes.Black,-3,-30,titleFormat);
					coordinateSystem.DrawString("1/4",tinyFont,Brushes.Black,40,-30,titleFormat);
					coordinateSystem.DrawString("u",middleFont,Brushes.Black,53,-18,titleFormat);
					coordinateSystem.DrawString("ls",tinyFont,Brushes.Black,65,-8,titleFormat);
					coordinateSystem.DrawString("(Reference fluid: air-water at 15.5 C and 1 bar)",smallFont,Brushes.Black,0,15,titleFormat);
					coordinateSystem.DrawString("o",microFont,Brushes.Black,74,13,titleFormat);
					break;
				case "Govier and Omer's Coordinate Y (Reference Fluid: 6bar R134a)":
					coordinateSystem.DrawString("u    s",middleSymbolFont,Brushes.Black,-10,-30,titleFormat);
					coordinateSystem.DrawString("lref     ref",tinyFont,Brushes.Black,2,-20,titleFormat);
					coordinateSystem.DrawString("_______",smallFont,Brushes.Black,-3,-22,titleFormat);
					coordinateSystem.DrawString("u s",middleSymbolFont,Brushes.Black,-3,-12,titleFormat);
					coordinateSystem.DrawString("l",tinyFont,Brushes.Black,-5,-2,titleFormat);
					coordinateSystem.DrawString("(     )",greatFont,Brushes.Black,-3,-30,titleFormat);
					coordinateSystem.DrawString("1/4",tinyFont,Brushes.Black,40,-30,titleFormat);
					coordinateSystem.DrawString("u",middleFont,Brushes.Black,53,-18,titleFormat);
					coordinateSystem.DrawString("ls",tinyFont,Brushes.Black,65,-8,titleFormat);
					coordinateSystem.DrawString("(Reference fluid: Saturated R134a at 6 bar)",smallFont,Brushes.Black,0,15,titleFormat);
					break;
				case "Baker's Coordinate Y (Reference Fluid: 15.5C Air-Water)":
					// An unbracketed symbol-font ratio, then a bracketed ratio with squared terms
					// and exponent 1/3, then G with subscript ls. The formula sits 45 px up, so
					// the note can be drawn at the anchor line.
					coordinateSystem.DrawString("s",middleSymbolFont,Brushes.Black,-57,-45,titleFormat);
					coordinateSystem.DrawString("ref",tinyFont,Brushes.Black,-45,-31,titleFormat);
					coordinateSystem.DrawString("____",smallFont,Brushes.Black,-50,-37,titleFormat);
					coordinateSystem.DrawString("s",middleSymbolFont,Brushes.Black,-53,-27,titleFormat);					
					coordinateSystem.DrawString("m  r",middleSymbolFont,Brushes.Black,-3,-45,titleFormat);
					coordinateSystem.DrawString("l    lref",tinyFont,Brushes.Black,12,-31,titleFormat);
					coordinateSystem.DrawString("2",tinyFont,Brushes.Black,16,-45,titleFormat);
					coordinateSystem.DrawString("_______",smallFont,Brushes.Black,7,-37,titleFormat);
					coordinateSystem.DrawString("m    r",middleSymbolFont,Brushes.Black,3,-27,titleFormat);
					coordinateSystem.DrawString("lref     l",tinyFont,Brushes.Black,12,-13,titleFormat);
					coordinateSystem.DrawString("2",tinyFont,Brushes.Black,27,-21,titleFormat);
					coordinateSystem.DrawString("(     )",greatFont,Brushes.Black,7,-45,titleFormat);
					coordinateSystem.DrawString("1/3",tinyFont,Brushes.Black,50,-45,titleFormat);
					coordinateSystem.DrawString("G",middleFont,Brushes.Black,63,-33,titleFormat);
					coordinateSystem.DrawString("ls",tinyFont,Brushes.Black,76,-23,titleFormat);
					coordinateSystem.DrawString("(Reference fluid: air-water at 15.5 C and 1 bar)",smallFont,Brushes.Black,0,0,titleFormat);
					coordinateSystem.DrawString("o",microFont,Brushes.Black,74,-2,titleFormat);
					break;
				case "Baker's Coordinate Y (Reference Fluid: 6bar R134a)":
					// Same layout as the air-water Baker Y case except for the note and the
					// missing "o".
					coordinateSystem.DrawString("s",middleSymbolFont,Brushes.Black,-57,-45,titleFormat);
					coordinateSystem.DrawString("ref",tinyFont,Brushes.Black,-45,-31,titleFormat);
					coordinateSystem.DrawString("____",smallFont,Brushes.Black,-50,-37,titleFormat);
					coordinateSystem.DrawString("s",middleSymbolFont,Brushes.Black,-53,-27,titleFormat);					
					coordinateSystem.DrawString("m  r",middleSymbolFont,Brushes.Black,-3,-45,titleFormat);
					coordinateSystem.DrawString("l    lref",tinyFont,Brushes.Black,12,-31,titleFormat);
					coordinateSystem.DrawString("2",tinyFont,Brushes.Black,16,-45,titleFormat);
					coordinateSystem.DrawString("_______",smallFont,Brushes.Black,7,-37,titleFormat);
					coordinateSystem.DrawString("m    r",middleSymbolFont,Brushes.Black,3,-27,titleFormat);
					coordinateSystem.DrawString("lref     l",tinyFont,Brushes.Black,12,-13,titleFormat);
					coordinateSystem.DrawString("2",tinyFont,Brushes.Black,27,-21,titleFormat);
					coordinateSystem.DrawString("(     )",greatFont,Brushes.Black,7,-45,titleFormat);
					coordinateSystem.DrawString("1/3",tinyFont,Brushes.Black,50,-45,titleFormat);
					coordinateSystem.DrawString("G",middleFont,Brushes.Black,63,-33,titleFormat);
					coordinateSystem.DrawString("ls",tinyFont,Brushes.Black,76,-23,titleFormat);
					coordinateSystem.DrawString("(Reference fluid: Saturated R134a at 6 bar)",smallFont,Brushes.Black,0,0,titleFormat);
					break;
				case "Volume Flow Ratio":
					// A single bigSymbolFont letter at the anchor.
					coordinateSystem.DrawString("b",bigSymbolFont,Brushes.Black,0,0,titleFormat);
					break;
				case "Liquid Mass Flow Flux":
					coordinateSystem.DrawString("G",bigFont,Brushes.Black,0,0,titleFormat);
					coordinateSystem.DrawString("ls",tinyFont,Brushes.Black,14,10,titleFormat);
					break;
				case "Hewitt's Coordinate Y":
					// Same layout as Hewitt's X symbol, with the liquid subscripts in place of the
					// gas ones.
					coordinateSystem.DrawString("u",bigFont,Brushes.Black,-15,0,titleFormat);
					coordinateSystem.DrawString("r",bigSymbolFont,Brushes.Black,10,0,titleFormat);
					coordinateSystem.DrawString("ls    l",tinyFont,Brushes.Black,5,12,titleFormat);
					coordinateSystem.DrawString("2",tinyFont,Brushes.Black,-6,2,titleFormat);
					break;
				case "Liquid Mass Flow Rate":
					// The letter is raised 10 px, and its subscript sits 10 px lower at x 10.
					coordinateSystem.DrawString("m",bigFont,Brushes.Black,0,-10,titleFormat);
					coordinateSystem.DrawString("l",tinyFont,Brushes.Black,10,0,titleFormat);
					break;
				case "Schicht's Coordinate Y (Reference Fluid: 15.5C Air-Water)"
					: coordinateSystem.DrawString("r    r",middleSymbolFont,Brushes.Black,-10,-30,titleFormat);
					coordinateSystem.DrawString("gref    lref",tinyFont,Brushes.Black,2,-20,titleFormat);
					coordinateSystem.DrawString("_______",smallFont,Brushes.Black,-1,-22,titleFormat);
					coordinateSystem.DrawString("r r",middleSymbolFont,Brushes.Black,-1,-12,titleFormat);
					coordinateSystem.DrawString("g   l",tinyFont,Brushes.Black,4,-2,titleFormat);
					coordinateSystem.DrawString("(     )",greatFont,Brushes.Black,-1,-30,titleFormat);
					coordinateSystem.DrawString("1/2",tinyFont,Brushes.Black,40,-30,titleFormat);
					coordinateSystem.DrawString("G",middleFont,Brushes.Black,53,-18,titleFormat);
					coordinateSystem.DrawString("gs",tinyFont,Brushes.Black,67,-8,titleFormat);
					coordinateSystem.DrawString("(Reference fluid: air-water at 15.5 C and 1 bar)",smallFont,Brushes.Black,0,15,titleFormat);
					coordinateSystem.DrawString("o",microFont,Brushes.Black,74,13,titleFormat);
					
					break;
				case "Schicht's Coordinate Y (Reference Fluid: 6bar R134a)":
					// Same layout as the air-water Schicht Y case except for the note and the
					// missing "o".
					coordinateSystem.DrawString("r    r",middleSymbolFont,Brushes.Black,-10,-30,titleFormat);
					coordinateSystem.DrawString("gref    lref",tinyFont,Brushes.Black,2,-20,titleFormat);
					coordinateSystem.DrawString("_______",smallFont,Brushes.Black,-1,-22,titleFormat);
					coordinateSystem.DrawString("r r",middleSymbolFont,Brushes.Black,-1,-12,titleFormat);
					coordinateSystem.DrawString("g   l",tinyFont,Brushes.Black,4,-2,titleFormat);
					coordinateSystem.DrawString("(     )",greatFont,Brushes.Black,-1,-30,titleFormat);
					coordinateSystem.DrawString("1/2",tinyFont,Brushes.Black,40,-30,titleFormat);
					coordinateSystem.DrawString("G",middleFont,Brushes.Black,53,-18,titleFormat);
					coordinateSystem.DrawString("gs",tinyFont,Brushes.Black,67,-8,titleFormat);
					coordinateSystem.DrawString("(Reference fluid: Saturated R134a at 6 bar)",smallFont,Brushes.Black,0,15,titleFormat);
					break;
				case "Re Number Based on Uls":
					coordinateSystem.DrawString("Re",bigFont,Brushes.Black,0,0,titleFormat);
					coordinateSystem.DrawString("ls",tinyFont,Brushes.Black,20,10,titleFormat);
					break;
				case "We Number Based on Uls":
					coordinateSystem.DrawString("We",bigFont,Brushes.Black,0,0,titleFormat);
					coordinateSystem.DrawString("ls",tinyFont,Brushes.Black,24,10,titleFormat);
					break;
				case "Barnea Parameter":
					// The numerator overlays a symbol-font string with a plain-font "gsin" drawn
					// at its own x. The denominator pairs a symbol-font letter with a plain letter
					// and a subscript; the bar is an underscore string between them.
					coordinateSystem.DrawString("(r -r )       b",middleSymbolFont,Brushes.Black,-10,-30,titleFormat);
					coordinateSystem.DrawString("gsin",middleFont,Brushes.Black,10,-30,titleFormat);
					coordinateSystem.DrawString("l       g",tinyFont,Brushes.Black,-28,-18,titleFormat);
					coordinateSystem.DrawString("___________",smallFont,Brushes.Black,-10,-22,titleFormat);
					coordinateSystem.DrawString("D",middleSymbolFont,Brushes.Black,-15,-5,titleFormat);
					coordinateSystem.DrawString("p",middleFont,Brushes.Black,-3,-5,titleFormat);
					coordinateSystem.DrawString("g",tinyFont,Brushes.Black,5,7,titleFormat);
					break;
				case "Modified Liquid Superficial Velocity 1":
					// Liquid counterpart of gas variant 1: the same x offsets, every y 20 px
					// smaller, with ls and l subscripts.
					coordinateSystem.DrawString("u",bigFont,Brushes.Black,-55,-10,titleFormat);
					coordinateSystem.DrawString("ls",tinyFont,Brushes.Black,-43,0,titleFormat);
					coordinateSystem.DrawString("r",middleSymbolFont,Brushes.Black,7,-22,titleFormat);
					coordinateSystem.DrawString("l",tinyFont,Brushes.Black,15,-10,titleFormat);
					coordinateSystem.DrawString("_________",smallFont,Brushes.Black,8,-14,titleFormat);
					coordinateSystem.DrawString("gD",middleFont,Brushes.Black,-15,2,titleFormat);
					coordinateSystem.DrawString("(r -r )",middleSymbolFont,Brushes.Black,24,0,titleFormat);
					coordinateSystem.DrawString("l       g",tinyFont,Brushes.Black,28,12,titleFormat);
					coordinateSystem.DrawString("(       )",greatFont,Brushes.Black,10,-20,titleFormat);
					coordinateSystem.DrawString("1/2",tinyFont,Brushes.Black,60,-20,titleFormat);
					break;
				case "Modified Liquid Superficial Velocity 2":
					// Liquid counterpart of gas variant 2, with every y 20 px smaller.
					coordinateSystem.DrawString("u",bigFont,Brushes.Black,-67,-10,titleFormat);
					coordinateSystem.DrawString("ls",tinyFont,Brushes.Black,-55,0,titleFormat);
					coordinateSystem.DrawString("r",middleSymbolFont,Brushes.Black,7,-22,titleFormat);
					coordinateSystem.DrawString("l",tinyFont,Brushes.Black,15,-10,titleFormat);
					coordinateSystem.DrawString("___________",smallFont,Brushes.Black,9,-14,titleFormat);
					coordinateSystem.DrawString("(g",middleFont,Brushes.Black,-30,2,titleFormat);
					coordinateSystem.DrawString("s(r -r ))",middleSymbolFont,Brushes.Black,14,0,titleFormat);
					coordinateSystem.DrawString("1/2",microFont,Brushes.Black,53,3,titleFormat);
					coordinateSystem.DrawString("l       g",tinyFont,Brushes.Black,20,12,titleFormat);
					coordinateSystem.DrawString("(         )",greatFont,Brushes.Black,9,-20,titleFormat);
					coordinateSystem.DrawString("1/2",tinyFont,Brushes.Black,68,-20,titleFormat);
					break;
				case "Modified Liquid Superficial Velocity 3":
					// Liquid counterpart of gas variant 3, with every y 20 px smaller.
					coordinateSystem.DrawString("u",middleFont,Brushes.Black,-112,-20,titleFormat);
					coordinateSystem.DrawString("ls",tinyFont,Brushes.Black,-100,-12,titleFormat);
					coordinateSystem.DrawString("___",smallFont,Brushes.Black,-107,-14,titleFormat);
					coordinateSystem.DrawString("D",middleFont,Brushes.Black,-107,2,titleFormat);
					coordinateSystem.DrawString("r",middleSymbolFont,Brushes.Black,-38,-22,titleFormat);
					coordinateSystem.DrawString("l",tinyFont,Brushes.Black,-30,-10,titleFormat);
					coordinateSystem.DrawString("___________",smallFont,Brushes.Black,-36,-14,titleFormat);
					coordinateSystem.DrawString("(g",middleFont,Brushes.Black,-75,2,titleFormat);
					coordinateSystem.DrawString("s(r -r ))",middleSymbolFont,Brushes.Black,-31,0,titleFormat);
					coordinateSystem.DrawString("1/2",microFont,Brushes.Black,8,3,titleFormat);
					coordinateSystem.DrawString("l       g",tinyFont,Brushes.Black,-25,12,titleFormat);
					coordinateSystem.DrawString("(         )",greatFont,Brushes.Black,-36,-20,titleFormat);
					coordinateSystem.DrawString("1/2",tinyFont,Brushes.Black,23,-20,titleFormat);
					coordinateSystem.DrawString("s",middleSymbolFont,Brushes.Black,68,-22,titleFormat);
					coordinateSystem.DrawString("________",smallFont,Brushes.Black,70,-14,titleFormat);
					coordinateSystem.DrawString("g",middleFont,Brushes.Black,45,2,titleFormat);
					coordinateSystem.DrawString("(r -r )",middleSymbolFont,Brushes.Black,77,0,titleFormat);
					coordinateSystem.DrawString("l       g",tinyFont,Brushes.Black,81,12,titleFormat);
					coordinateSystem.DrawString("(      )",greatFont,Brushes.Black,70,-20,titleFormat);
					coordinateSystem.DrawString("1/2",tinyFont,Brushes.Black,118,-20,titleFormat);
					break;
				case "Modified Liquid Superficial Velocity 4":
					// Liquid counterpart of gas variant 4, with every y 20 px smaller.
					coordinateSystem.DrawString("u",bigFont,Brushes.Black,-35,-10,titleFormat);
					coordinateSystem.DrawString("ls",tinyFont,Brushes.Black,-23,0,titleFormat);
					coordinateSystem.DrawString("r",middleSymbolFont,Brushes.Black,7,-22,titleFormat);
					coordinateSystem.DrawString("l",tinyFont,Brushes.Black,15,-10,titleFormat);
					coordinateSystem.DrawString("____",smallFont,Brushes.Black,10,-14,titleFormat);
					coordinateSystem.DrawString("g",middleFont,Brushes.Black,2,2,titleFormat);
					coordinateSystem.DrawString("s",middleSymbolFont,Brushes.Black,16,0,titleFormat);
					coordinateSystem.DrawString("(   )",greatFont,Brushes.Black,10,-20,titleFormat);
					coordinateSystem.DrawString("1/4",tinyFont,Brushes.Black,40,-20,titleFormat);
					break;
				default :
					// Unknown titles print their raw text in middleFont, 10 px up in the rotated
					// frame.
					coordinateSystem.DrawString(YaxisTitle,middleFont,Brushes.Black,0,-10,titleFormat);
					break;
			}
				
		}
		
		//Mark the Xaxis unit 
		private void XCoordinateUnitSymbol()
		{
			// The kg units draw their text in smallFont and place a tinyFont 2 raised 4 px at a
			// fixed x, so the pieces line up only for these exact strings. Near alignment makes
			// each x the left edge of its piece.
			switch(XaxisUnit){
				case "(kg/m2s)":
					coordinateSystem.DrawString("(kg/m",smallFont,Brushes.Black,0,0,titleFormat);
					coordinateSystem.DrawString("2",tinyFont,Brushes.Black,40,-4,titleFormat);
					coordinateSystem.DrawString("s)",smallFont,Brushes.Black,47,0,titleFormat);
					break;
				case "(kg/ms2)":
					coordinateSystem.DrawString("(kg/ms )",smallFont,Brushes.Black,0,0,titleFormat);
					coordinateSystem.DrawString("2",tinyFont,Brushes.Black,46,-4,titleFormat);
					break;
				default:
					// Any other unit, null included, is drawn as given at the anchor.
					coordinateSystem.DrawString(XaxisUnit,smallFont,Brushes.Black,0,0,titleFormat);
					break;
			}
		}
		
		//Mark the Yaxis unit 
		private void YCoordinateUnitSymbol()
		{
			// The two kg cases call DrawString without titleFormat, so the default left alignment
			// applies: their offsets, starting at -60, place the text left of the anchor. Only the
			// default case uses the Far alignment set by CoordinateTitle.
			switch(YaxisUnit){
				case "(kg/m2s)":
					// The pieces go at x -60, -20 and -13, which puts the raised 2 between "(kg/m"
					// and "s)".
					coordinateSystem.DrawString("(kg/m",smallFont,Brushes.Black,-60,0);
					coordinateSystem.DrawString("2",tinyFont,Brushes.Black,-20,-4);
					coordinateSystem.DrawString("s)",smallFont,Brushes.Black,-13,0);
					break;
				case "(kg/ms2)":
					coordinateSystem.DrawString("(kg/ms )",smallFont,Brushes.Black,-60,0);
					coordinateSystem.DrawString("2",tinyFont,Brushes.Black,-14,-4);
					break;
				default:
					// With Far alignment the unit text ends at the anchor, above the top of the Y
					// axis.
					coordinateSystem.DrawString(YaxisUnit,smallFont,Brushes.Black,0,0,titleFormat);
					break;
			}
		}
		
		/// <summary>
		/// Entry point for a full redraw. coordinateSystem, which this class never assigns, must
		/// hold a Graphics object, and the dialog must already exist. Each step needs the one
		/// before: OriginPoint uses the copied division counts, the drawing steps need the fonts,
		/// and both drawing steps read the origin and end points. The layout is recomputed from
		/// ClientSize every time.
		/// </summary>
		protected void BuildCoordinate()
		{
			ObtainCoordinateValue(); 			//Obtain the coordinate values from FrmSetCoordinate class
			// Depends only on the titles just copied, so it has to follow ObtainCoordinateValue.
			GetCoordinateVariable(); 		    //Obtain the Xaxis and Yaxis variables  
			// Rereads every chosen source file on each build, not only on the first one.
			InitialSetandCalculation(); 		//Obtain the source file and compute for the superficial velocity, mass flux and quality
			OriginPoint();               		//Determine the origin and the start point for plotting the axis
			CoordinateAxis();            		//Plot the coordinate axis
			// Runs after the axes because it reads the end points and fonts they used. It also
			// leaves the transform where CoordinateTitle found it.
			CoordinateTitle();					//Plot the coordinate title
		}
	}
}
