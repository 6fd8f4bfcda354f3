/*
 * Builds the boundary lines of a two-phase flow-pattern map on a log–log plane of superficial gas
 * velocity Ugs (X) against superficial liquid velocity Uls (Y). A constructor fixes the pipe
 * diameter and the fluid's densities, viscosities and surface tension, either from saturated R134a
 * properties at a pressure or from a named fixed condition. Most Get…Boundary methods sweep one
 * axis over log-spaced grid points, evaluate a correlation for the other axis, write the points
 * into a public PointF array and return the index range to draw. Where a FrmFlowPatternGraph flag
 * marks a neighbouring line valid, the range is trimmed at the first crossing with that
 * neighbour's array, so neighbours must be filled first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using OBMERA.QUANOVEX.FlowPattern;


namespace OBMERA.QUANOVEX.FlowPattern.DataAnalysis
{
	public partial class PatternBoundary
	{
		/// <summary>
		/// Gravitational acceleration used in every buoyancy and Froude-type group below.
		/// </summary>
		private const double g = 9.8065;

		/// <summary>
		/// Slug length-to-diameter ratio for GetSlugChurnBoundaryB when the diameter matches none
		/// of the four fixed cases; static, so changing it affects every instance.
		/// </summary>
		public static double LDratioDefault = 100;
		/// <summary>
		/// Picked by GetSlugChurnBoundaryB when Math.Round(100000·d) equals 110; the next three
		/// follow the same rule for 201, 288 and 426.
		/// </summary>
		private const double LDratio110 = 200;
		private const double LDratio201 = 150;
		private const double LDratio288 = 125;
		private const double LDratio426 = 105;

		/// <summary>
		/// Leading term K in GetPlugChurnBoundaryD's (K − √(Qls·CDvs))² expression; static and
		/// shared by all instances.
		/// </summary>
		public static double plugChurnTransitionConstant = 1;

		/// <summary>
		/// Gas fraction 0.25 for the bubbly/slug lines; the same constant also serves as the 0.25
		/// exponent in the bubble-rise and annular velocity groups.
		/// </summary>
		private const double criticalVoidFraction0 = 0.25;
		/// <summary>
		/// Gas fraction 0.52 that ends the bubbly/dispersed-bubble line and defines both
		/// dispersed-bubble/churn lines.
		/// </summary>
		private const double criticalVoidFraction1 = 0.52;
		/// <summary>
		/// Gas fraction 0.3 in the drift-flux bubbly/slug line of set C.
		/// </summary>
		private const double criticalVoidFraction2 = 0.3;
		/// <summary>
		/// Gas fraction 0.74 of the dispersed-bubble/churn line in set D.
		/// </summary>
		private const double criticalVoidFraction3 = 0.74;
		//			constant for churn-se 特性常数

		private const double criticalDimensionlessUgs = 1;

		/// <summary>
		/// 1000 equal log steps plus the end point; every boundary array has this length.
		/// </summary>
		public const int GridNumber = 1001;

		/// <summary>
		/// Plot limits shared by all instances; Xstep and Ystep read them when an instance is
		/// constructed, so changes only affect instances built afterwards.
		/// </summary>
		public static double MinUgs = 0.01;
		public static double MaxUgs = 100;
		public static double MinUls = 0.01;
		public static double MaxUls = 10;

		/// <summary>
		/// Pressure; only the pressure constructor sets it.
		/// </summary>
		private double p;
		private double d;
    
		/// <summary>
		/// Log10 step of the Ugs grid: with the default limits (2 − (−2))/1000 = 0.004, so point i
		/// sits at Ugs = 10^(−2 + 0.004·i), e.g. i = 500 gives 1.
		/// </summary>
		private double Xstep = (Math.Log10(MaxUgs) - Math.Log10(MinUgs))/1000;
		/// <summary>
		/// Log10 step of the Uls grid: with the default limits (1 − (−2))/1000 = 0.003, so i = 1000
		/// reaches Uls = 10.
		/// </summary>
		private double Ystep = (Math.Log10(MaxUls) - Math.Log10(MinUls))/1000;

    
		private R134aProperty saturatedProperty;
		/// <summary>
		/// Liquid and gas density and viscosity; every boundary method reads them, so a constructor
		/// must have set them.
		/// </summary>
		private double Rol, Rog, Mul, Mug;
		private double St;
    
		/// <summary>
		/// Fanning-type friction factor from a Reynolds number built on liquid density and
		/// viscosity with the mixture velocity Ugs + Uls. Example: Rol = 1000, v = 1, d = 0.01, Mul
		/// = 0.001 gives Re = 10000, the turbulent branch and f = 0.046/10000^0.2 ≈ 0.0073; below
		/// 1501 it is the laminar 16/Re.
		/// </summary>
		private double getFrictionCoefficient(double Ugs, double Uls)
		{
			double v = Ugs + Uls;

			double re = Rol*v*d/Mul;
			double C, n;
			if (re >= 1501) 
			{
				C = 0.046;
				n = 0.2;
			}
			else
			{
				C = 16;
				n = 1;
			}

			double f = C / Math.Pow(re, n);
			return f;
		}

		/// <summary>
		/// Same C/Re^n form, also returning C and n. Re uses liquid properties when Ugs is zero and
		/// gas properties when Uls is zero; the Uls test runs second, so gas properties win when
		/// both are zero.
		/// </summary>
		private double getFrictionCoefficient(double Ugs, double Uls, out double C, out double n)
		{
			double v = Ugs + Uls;

			double re = 0;
			if (Ugs == 0) re = Rol*v*d/Mul;
			if (Uls == 0) re = Rog*v*d/Mug;
			if (re >= 1501) 
			{
				C = 0.046;
				n = 0.2;
			}
			else
			{
				C = 16;
				n = 1;
			}

			double f = C / Math.Pow(re, n);
			return f;
		}

		/// <summary>
		/// Last index of the bubbly/dispersed-bubble line; GetDispersedbubbleChurnBoundary starts
		/// there, and zero means it has not been computed yet.
		/// </summary>
		private int maxIndexOfBubblyDispersedbubbleBoundary;

		private double maxUlsOfBubblyDispersedbubbleBoundary;

		/// <summary>
		/// Start index of DispersedbubbleChurnBoundaryB after trimming; GetSlugChurnBoundaryB
		/// compares its crossing index against it.
		/// </summary>
		private double dispersedbubbleChurnBoundaryStartPoint;

		/// <summary>
		/// The arrays are readonly references but their points are rewritten by each call; entries
		/// outside a method's returned range keep earlier or default values.
		/// </summary>
		public readonly PointF[] BubblyDispersedbubbleBoundary = new PointF[GridNumber];
		public readonly PointF[] DispersedbubbleChurnBoundary = new PointF[GridNumber];
		public readonly PointF[] IntermitentChurnBoundary = new PointF[GridNumber];
		public readonly PointF[] ChurnAnnularBoundary1 = new PointF[GridNumber];
		public readonly PointF[] ChurnAnnularBoundary2 = new PointF[GridNumber];
		public readonly PointF[] ChurnAnnularBoundary = new PointF[GridNumber];

		public readonly PointF[] BubblySlugBoundary = new PointF[GridNumber];
		public readonly PointF[] ChurnAnnularBoundaryB = new PointF[GridNumber];
		public readonly PointF[] DispersedbubbleBubblyBoundaryB = new PointF[GridNumber];
		public readonly PointF[] DispersedbubbleChurnBoundaryB = new PointF[GridNumber];
		public readonly PointF[] BubblySlugBoundaryB = new PointF[GridNumber];
		public readonly PointF[] SlugChurnBoundaryB = new PointF[GridNumber];

		public readonly PointF[] BubblySlugBoundaryC = new PointF[GridNumber];
		public readonly PointF[] SlugChurnBoundaryC = new PointF[GridNumber];
		public readonly PointF[] SlugAnnularBoundaryC = new PointF[GridNumber];
		public readonly PointF[] ChurnAnnularBoundaryC = new PointF[GridNumber];

		public readonly PointF[] BubblyPlugChurnBoundaryD = new PointF[GridNumber];
		public readonly PointF[] DispersedbubbleChurnBoundaryD = new PointF[GridNumber];
		public readonly PointF[] FromDispersedbubbleBoundaryD = new PointF[GridNumber];
		public readonly PointF[] PlugChurnBoundaryD = new PointF[GridNumber];
		public readonly PointF[] FromAnnularBoundaryD = new PointF[GridNumber];

		public readonly PointF[] ConstantQualityBoundary = new PointF[GridNumber];

		/// <summary>
		/// Builds an R134a state at pressure P only to read its saturation temperature, then
		/// rebuilds the state at that temperature so the stored liquid and vapour properties are
		/// the saturated ones.
		/// </summary>
		public PatternBoundary(double P, double D)
		{
			p = P;
			d = D;

			R134aProperty r = new R134aProperty(273.15, P);
			saturatedProperty = new R134aProperty(r.SaturatedTemperature, P);
			Rol = saturatedProperty.LiquidDensity;
			Rog = saturatedProperty.VapourDensity;
			Mul = saturatedProperty.SaturatedLiquidViscosity;
			Mug = saturatedProperty.SaturatedVapourViscosity;
			St = saturatedProperty.SurfaceTension;
		}

		/// <summary>
		/// Loads fixed fluid properties for a named condition; p is not set here. A Condition
		/// matching no case leaves all five properties at zero.
		/// </summary>
		public PatternBoundary(double D, string Condition)
		{
			// Recomputes the grid steps from the static limits as they stand now.
			Xstep = (Math.Log10(MaxUgs) - Math.Log10(MinUgs))/1000;
			Ystep = (Math.Log10(MaxUls) - Math.Log10(MinUls))/1000;

			BubblyDispersedbubbleBoundary = new PointF[GridNumber];
			DispersedbubbleChurnBoundary = new PointF[GridNumber];
			IntermitentChurnBoundary = new PointF[GridNumber];
			ChurnAnnularBoundary1 = new PointF[GridNumber];
			ChurnAnnularBoundary2 = new PointF[GridNumber];
			ChurnAnnularBoundary = new PointF[GridNumber];

			BubblySlugBoundary = new PointF[GridNumber];
			ChurnAnnularBoundaryB = new PointF[GridNumber];
			DispersedbubbleBubblyBoundaryB = new PointF[GridNumber];
			DispersedbubbleChurnBoundaryB = new PointF[GridNumber];
			BubblySlugBoundaryB = new PointF[GridNumber];
			SlugChurnBoundaryB = new PointF[GridNumber];

			BubblySlugBoundaryC = new PointF[GridNumber];
			SlugChurnBoundaryC = new PointF[GridNumber];
			SlugAnnularBoundaryC = new PointF[GridNumber];
			ChurnAnnularBoundaryC = new PointF[GridNumber];

			BubblyPlugChurnBoundaryD = new PointF[GridNumber];
			DispersedbubbleChurnBoundaryD = new PointF[GridNumber];
			FromDispersedbubbleBoundaryD = new PointF[GridNumber];
			PlugChurnBoundaryD = new PointF[GridNumber];
			FromAnnularBoundaryD = new PointF[GridNumber];

			ConstantQualityBoundary = new PointF[GridNumber];

			d = D;
			// Each case copies the same five properties from its own property class; the string
			// must match a case exactly.
			switch (Condition) 
			{
				case "AirWater1bar0C" :
					AirWater1bar0CProperty airWater0C = new AirWater1bar0CProperty();
					Rol = airWater0C.LiquidDensity;
					Rog = airWater0C.VapourDensity;
					Mul = airWater0C.LiquidViscosity;
					Mug = airWater0C.VapourViscosity;
					St = airWater0C.SurfaceTension;
					break;
				case "AirWater1bar20C" :
					AirWater1bar20CProperty airWater20C = new AirWater1bar20CProperty();
					Rol = airWater20C.LiquidDensity;
					Rog = airWater20C.VapourDensity;
					Mul = airWater20C.LiquidViscosity;
					Mug = airWater20C.VapourViscosity;
					St = airWater20C.SurfaceTension;
					break;
				case "AirWater1bar25C" :
					AirWater1bar25CProperty airWater25C = new AirWater1bar25CProperty();
					Rol = airWater25C.LiquidDensity;
					Rog = airWater25C.VapourDensity;
					Mul = airWater25C.LiquidViscosity;
					Mug = airWater25C.VapourViscosity;
					St = airWater25C.SurfaceTension;
					break;
				case "AirWater1bar50C" :
					AirWater1bar50CProperty airWater50C = new AirWater1bar50CProperty();
					Rol = airWater50C.LiquidDensity;
					Rog = airWater50C.VapourDensity;
					Mul = airWater50C.LiquidViscosity;
					Mug = airWater50C.VapourViscosity;
					St = airWater50C.SurfaceTension;
					break;
				case "AirWater1bar100C" :
					AirWater1bar100CProperty airWater100C = new AirWater1bar100CProperty();
					Rol = airWater100C.LiquidDensity;
					Rog = airWater100C.VapourDensity;
					Mul = airWater100C.LiquidViscosity;
					Mug = airWater100C.VapourViscosity;
					St = airWater100C.SurfaceTension;
					break;
				case "SteamWater34.5bar" :
					SteamWater34barProperty steamWater34 = new SteamWater34barProperty();
					Rol = steamWater34.LiquidDensity;
					Rog = steamWater34.VapourDensity;
					Mul = steamWater34.LiquidViscosity;
					Mug = steamWater34.VapourViscosity;
					St = steamWater34.SurfaceTension;
					break;
				case "SteamWater69bar" :
					SteamWater69barProperty steamWater69 = new SteamWater69barProperty();
					Rol = steamWater69.LiquidDensity;
					Rog = steamWater69.VapourDensity;
					Mul = steamWater69.LiquidViscosity;
					Mug = steamWater69.VapourViscosity;
					St = steamWater69.SurfaceTension;
					break;
				case "R134a6bar" :
					R134a6barProperty r134a6 = new R134a6barProperty();
					Rol = r134a6.LiquidDensity;
					Rog = r134a6.VapourDensity;
					Mul = r134a6.LiquidViscosity;
					Mug = r134a6.VapourViscosity;
					St = r134a6.SurfaceTension;
					break;
				case "R134a10bar" :
					R134a10barProperty r134a10 = new R134a10barProperty();
					Rol = r134a10.LiquidDensity;
					Rog = r134a10.VapourDensity;
					Mul = r134a10.LiquidViscosity;
					Mug = r134a10.VapourViscosity;
					St = r134a10.SurfaceTension;
					break;
				case "R134a14bar" :
					R134a14barProperty r134a14 = new R134a14barProperty();
					Rol = r134a14.LiquidDensity;
					Rog = r134a14.VapourDensity;
					Mul = r134a14.LiquidViscosity;
					Mug = r134a14.VapourViscosity;
					St = r134a14.SurfaceTension;
					break;
			}			
		}

		/// <summary>
		/// Bubbly/dispersed-bubble line: for each Ugs of the grid, Uls is the root of
		/// (0.725 + 4.15·√(Ugs/Um))·(St/Rol)^0.6·(2·f·Um³/d)^(−0.4) = 2·√(0.4·St/((Rol − Rog)·g)),
		/// Um = Ugs + Uls. The left side falls as Uls rises, so the root is bisected in log Uls.
		/// The line ends on the first point whose Ugs/Um reaches 0.52.
		/// </summary>
		public void GetBubblyDispersedbubbleBoundary(out int StartPoint, out int EndPoint)
		{
			double[] Ugs = new double[GridNumber];
			double[] Uls = new double[GridNumber];

			// Right-hand side of the summary's equation: the critical bubble size that the Uls
			// root must match.
			double criticalBubbleDiameter = 2 * Math.Sqrt(0.4 * St / ((Rol - Rog) * g));
			double low, high, Um;

			StartPoint = 0;

			int i =  StartPoint;

			do 
			{
				Ugs[i] = Math.Pow(10, Math.Log10(MinUgs) + i * Xstep);

				// Bracket for the bisection; 100 geometric halvings narrow the nine decades
				// between 1e-6 and 1e3 far below float precision, so the stored point does not
				// depend on the loop count.
				low = 1e-6;
				high = 1e3;
				for (int n = 0; n < 100; n++)
				{
					Uls[i] = Math.Sqrt(low * high);
					Um = Ugs[i] + Uls[i];
					// The left side shrinks as Uls grows, so a value still above the critical
					// diameter means the root lies higher and the lower bound moves up.
					if ((0.725 + 4.15 * Math.Sqrt(Ugs[i] / Um)) * Math.Pow(St / Rol, 0.6)
						* Math.Pow(2 * getFrictionCoefficient(Ugs[i], Uls[i]) * Um * Um * Um / d, -0.4) > criticalBubbleDiameter)
						low = Uls[i];
					else
						high = Uls[i];
				}

				BubblyDispersedbubbleBoundary[i].X = (float)Ugs[i];
				BubblyDispersedbubbleBoundary[i].Y = (float)Uls[i];
				i++;
			} while (Ugs[i-1] / (Ugs[i-1] + Uls[i-1]) < criticalVoidFraction1 && Ugs[i-1] < MaxUgs && Uls[i-1] < MaxUls);

			// Index of the last point written; the body runs at least once, so a line ending at
			// once returns 0.
			EndPoint = i-1;
			maxIndexOfBubblyDispersedbubbleBoundary = EndPoint;
			// Recorded so the dispersed-bubble/churn line can begin exactly where this one stops.
			maxUlsOfBubblyDispersedbubbleBoundary = Uls[EndPoint];
		}

		public void GetDispersedbubbleChurnBoundary(out int StartPoint, out int EndPoint)
		{
			int bubblyP, bubblyC;
			double[] Ugs = new double[GridNumber];
			double[] Uls = new double[GridNumber];

			// Zero doubles as "not yet computed", so this line fills the bubbly/dispersed-bubble
			// line first when needed; a real end index of 0 just triggers a recompute.
			if (maxIndexOfBubblyDispersedbubbleBoundary==0) 
			{
				GetBubblyDispersedbubbleBoundary(out bubblyP, out bubblyC);
				StartPoint = bubblyC;
			}
			else StartPoint = maxIndexOfBubblyDispersedbubbleBoundary;

			int i =  StartPoint;
			
			do 
			{
				Ugs[i] = Math.Pow(10, Math.Log10(MinUgs) + i * Xstep);
				// Keeps Ugs/(Ugs + Uls) at 0.52: with Uls = (0.48/0.52)·Ugs the fraction is
				// 0.52/(0.52 + 0.48). Indices below StartPoint are not written.
				Uls[i] = 0.48 * Ugs[i] / criticalVoidFraction1;
				
				DispersedbubbleChurnBoundary[i].X = (float)Ugs[i];
				DispersedbubbleChurnBoundary[i].Y = (float)Uls[i];
				i++;
			} while (Ugs[i-1] <= MaxUgs && Uls[i-1] <= MaxUls);
			
			EndPoint = i-1;
		}

		public void GetBubblySlugBoundary(out int StartPoint, out int EndPoint)
		{
			double[] Ugs = new double[GridNumber];
			double[] Uls = new double[GridNumber];

			double vgm;
			// Bubble rise velocity 1.53·(g·St·Δρ/Rol²)^0.25; the 0.25 exponent comes from
			// criticalVoidFraction0.
			vgm = 1.53 * Math.Pow(g * St * (Rol - Rog) / Rol / Rol, criticalVoidFraction0);
			
			StartPoint = 0;

			int i =  StartPoint;
			int j =  StartPoint, k;
			
			do 
			{
				Uls[i] = Math.Pow(10, Math.Log10(MinUls) + i * Ystep);
				// Rearranges gas fraction 0.25 with slip: Ugs = 0.25·(Uls/(1 − 0.25) + vgm), swept
				// over the Uls grid.
				Ugs[i] = criticalVoidFraction0 * (Uls[i] / 0.75 + vgm);

				BubblySlugBoundary[i].X = (float)Ugs[i];
				BubblySlugBoundary[i].Y = (float)Uls[i];
				i++;
			} while (Ugs[i-1] < MaxUgs && Uls[i-1] < MaxUls);
			
			EndPoint = i-1;

			//找出泡状-弥散泡与弹状-搅拌重合区终点
			if (FrmFlowPatternGraph.isBoundaryA1Valid)
			{
				k = 0;
				for (; k < 1000; k++)
				{
					while (BubblyDispersedbubbleBoundary[j].X <= BubblySlugBoundary[k].X)
						j++;

					if (BubblyDispersedbubbleBoundary[j].Y <= BubblySlugBoundary[k].Y)
						break;
				}

				EndPoint = k;
			}

			// Below this diameter EndPoint is set to StartPoint, so the bubbly/slug line collapses
			// to its first point.
			double Dtd = 19.01 * Math.Sqrt((Rol - Rog) * St / (g * Rol * Rol));
			if (d < Dtd) EndPoint = StartPoint;
		}

		public void GetChurnAnnularBoundaryB(out int StartPoint, out int EndPoint)
		{
			double[] Ugs = new double[GridNumber];
			double[] Uls = new double[GridNumber];

			StartPoint = 0;

			int i =  StartPoint;
			
			do 
			{
				// Constant Ugs = 3.1·(St·g·Δρ/Rog²)^0.25 gives a vertical line over the Uls grid;
				// if it already reaches MaxUgs, only one point is written.
				Ugs[i] = 3.1 * Math.Pow(St * g * (Rol - Rog) / Math.Pow(Rog, 2), criticalVoidFraction0);
				
				Uls[i] = Math.Pow(10, Math.Log10(MinUls) + i * Ystep);

				ChurnAnnularBoundaryB[i].X = (float)Ugs[i];
				ChurnAnnularBoundaryB[i].Y = (float)Uls[i];
				i++;
			} while (Ugs[i-1] < MaxUgs && Uls[i-1] < MaxUls);
			
			EndPoint = i-1;
		}


		public void GetDispersedbubbleBubblyBoundaryB(out int StartPoint, out int EndPoint)
		{
			double[] Ugs = new double[GridNumber];
			double[] Uls = new double[GridNumber];

			StartPoint = 0;
			int i =  StartPoint;
			int j, k = 0;
			do 
			{
				Ugs[i] = Math.Pow(10, Math.Log10(MinUgs) + i * Xstep);

				// Uls equals a fixed mixture velocity minus Ugs, so Ugs + Uls stays constant; the
				// loop also stops once Uls falls to MinUls.
				Uls[i] = 4 * (Math.Pow(d, 0.429) * Math.Pow(St / Rol, 0.089) / Math.Pow(Mul / Rol, 0.072)) * Math.Pow(g * (Rol - Rog) / Rol, 0.446) - Ugs[i];

				DispersedbubbleBubblyBoundaryB[i].X = (float)Ugs[i];
				DispersedbubbleBubblyBoundaryB[i].Y = (float)Uls[i];
				i++;

			} while (Ugs[i-1] < MaxUgs && (Uls[i-1] < MaxUls && Uls[i-1] > MinUls));

			EndPoint = i-1;
			//找出弥散泡-中间流与弹状-搅拌重合区终点
			if (FrmFlowPatternGraph.isBoundaryB3Valid)
			{
				j = 0;
				for (; j < 1000; j++)
				{
					while (DispersedbubbleChurnBoundaryB[k].X <= DispersedbubbleBubblyBoundaryB[j].X)
						k++;

					if (DispersedbubbleChurnBoundaryB[k].Y >= DispersedbubbleBubblyBoundaryB[j].Y)
						break;
				}

				EndPoint = j;
			}
		}

		public void GetDispersedbubbleChurnBoundaryB(out int StartPoint, out int EndPoint)
		{
			double[] Ugs = new double[GridNumber];
			double[] Uls = new double[GridNumber];
			int i, k, m;

			StartPoint = 0;
			i =  StartPoint;
			int j = 0;
			do 
			{
				Uls[i] = Math.Pow(10, Math.Log10(MinUls) + i * Ystep);

				// Same 0.52 gas-fraction line as set A, but swept over the Uls grid: Ugs =
				// (0.52/0.48)·Uls.
				Ugs[i] = criticalVoidFraction1 * Uls[i] / 0.48;

				DispersedbubbleChurnBoundaryB[i].X = (float)Ugs[i];
				DispersedbubbleChurnBoundaryB[i].Y = (float)Uls[i];
				i++;
			} while (Ugs[i-1] < MaxUgs && Uls[i-1] < MaxUls);
			
			EndPoint = i-1;

			//找出弥散泡-中间流与泡状-弥散泡重合区终点
			if (FrmFlowPatternGraph.isBoundaryB2Valid)
			{
				k = 0;
				for (; k < 1000; k++)
				{
					while (DispersedbubbleBubblyBoundaryB[j].X <= DispersedbubbleChurnBoundaryB[k].X)
						j++;

					if (DispersedbubbleBubblyBoundaryB[j].Y <= DispersedbubbleChurnBoundaryB[k].Y)
						break;
				}

				StartPoint = k;
				dispersedbubbleChurnBoundaryStartPoint=k;
			}

			//找出弥散泡-中间流与环状-中间流分离线交点
			if (FrmFlowPatternGraph.isBoundaryB1Valid)
			{
				m = 0;
				for (; m < 1000; m++)
				{
					if (DispersedbubbleChurnBoundaryB[m].X > ChurnAnnularBoundaryB[0].X)
						break;
				}

				EndPoint = m;

				if (EndPoint > 999) EndPoint = 998;
			}
		}

		public void GetBubblySlugBoundaryB(out int StartPoint, out int EndPoint)
		{
			double[] Ugs = new double[GridNumber];
			double[] Uls = new double[GridNumber];

			double vgm;
			vgm = 1.53 * Math.Pow(g * St * (Rol - Rog) / Rol / Rol, criticalVoidFraction0);
			
			StartPoint = 0;

			int i =  StartPoint;
			int j =  StartPoint, k;
			
			do 
			{
				Uls[i] = Math.Pow(10, Math.Log10(MinUls) + i * Ystep);
				Ugs[i] = criticalVoidFraction0 * (Uls[i] / 0.75 + vgm);

				BubblySlugBoundaryB[i].X = (float)Ugs[i];
				BubblySlugBoundaryB[i].Y = (float)Uls[i];
				i++;
			} while (Ugs[i-1] < MaxUgs && Uls[i-1] < MaxUls);
			
			EndPoint = i-1;

			//找出泡状-弹状与弥散泡-中间流分离线交点
			if (FrmFlowPatternGraph.isBoundaryB2Valid)
			{
				k = 0;
				for (; k < 1000; k++)
				{
					while (DispersedbubbleBubblyBoundaryB[j].X <= BubblySlugBoundaryB[k].X)
						j++;

					if (DispersedbubbleBubblyBoundaryB[j].Y <= BubblySlugBoundaryB[k].Y)
						break;
				}

				EndPoint = k;
			}

			double Dtd = 19.01 * Math.Sqrt((Rol - Rog) * St / (g * Rol * Rol));
			if (d < Dtd) EndPoint = StartPoint;
		}

		public void GetSlugChurnBoundaryB(out int StartPoint, out int EndPoint)
		{
			double[] Ugs = new double[GridNumber];
			double[] Uls = new double[GridNumber];

			double[] Ugs1 = new double[GridNumber];
			double[] Ugs2 = new double[GridNumber];

			double vgm;
			vgm = 1.53 * Math.Pow(g * St * (Rol - Rog) / Rol / Rol, criticalVoidFraction0);

			StartPoint = 0;

			// The local p is an index and hides the pressure field p inside this method.
			int i =  StartPoint, j, k,m, l=0, n, q=0, p=0;

			double LDratio = 0;
			// Chooses the length ratio by d rounded in units of 1e-5. Example: d = 0.00201 gives
			// 201, so LDratio = 150.
			double tmpD = Math.Round(100000 * d);
			if (tmpD == 110)
				LDratio = LDratio110;
			else if (tmpD == 201)
				LDratio = LDratio201;
			else if (tmpD == 288)
				LDratio = LDratio288;
			else if (tmpD == 426)
				LDratio = LDratio426;
			else LDratio = LDratioDefault;
			
			do 
			{
				Uls[i] = Math.Pow(10, Math.Log10(MinUls) + i * Ystep);

				// Constant mixture-velocity line Ugs + Uls = (LDratio/40.6 − 0.22)·√(g·d).
				// Example: LDratio 150, d = 0.00201: (3.6946 − 0.22)·0.1404 ≈ 0.488 m/s.
				Ugs1[i] = (LDratio / 40.6 - 0.22) * Math.Sqrt(g * d) - Uls[i];
				Ugs2[i] = criticalVoidFraction0 * (Uls[i] / 0.75 + vgm);

				// The larger of the two keeps the line from lying left of the bubbly/slug line;
				// the loop stops once Ugs reaches MinUgs or below.
				Ugs[i] = Math.Max(Ugs1[i], Ugs2[i]);

				SlugChurnBoundaryB[i].X = (float)Ugs[i];
				SlugChurnBoundaryB[i].Y = (float)Uls[i];
				i++;
			} while (Ugs[i-1] < MaxUgs && (Uls[i-1] < MaxUls && Ugs[i-1] > MinUgs));
			
			EndPoint = i-1;
			//找出弹状-搅拌与环状-中间流分离线交点
			if (FrmFlowPatternGraph.isBoundaryB1Valid)
			{
				m = 0;
				for (; m < 1000; m++)
				{
					if (SlugChurnBoundaryB[m].X <= ChurnAnnularBoundaryB[0].X)
						break;
				}

				StartPoint = m;
			}

			//找出弹状-搅拌与弥散泡-中间流分离线交点
			if (FrmFlowPatternGraph.isBoundaryB3Valid)
			{
				k = 0;
				for (; k < 1000; k++)
				{
					while (DispersedbubbleChurnBoundaryB[l].Y <= SlugChurnBoundaryB[k].Y)
						l++;

					if (DispersedbubbleChurnBoundaryB[l].X >= SlugChurnBoundaryB[k].X)
						break;
				}

				EndPoint = k;
			}

			// A crossing index below the dispersed/churn line's trimmed start means the crossing
			// falls where that line is not drawn, so the end is taken from the bubbly/slug line
			// instead.
			if (l < dispersedbubbleChurnBoundaryStartPoint && FrmFlowPatternGraph.isBoundaryB4Valid)
			{
				j = 0;
				for (; j < 1000; j++)
				{
					while (BubblySlugBoundaryB[q].Y <= SlugChurnBoundaryB[j].Y)
						q++;

					if (BubblySlugBoundaryB[q].X >= SlugChurnBoundaryB[j].X)
						break;
				}

				EndPoint = j;
			}

			//找出弹状-搅拌与泡状-弥散泡分离线交点
			if (l < dispersedbubbleChurnBoundaryStartPoint && FrmFlowPatternGraph.isBoundaryB2Valid)
			{
				n = 0;
				for (; n < 1000; n++)
				{
					while (p < 998)
					{
						if (DispersedbubbleBubblyBoundaryB[p].Y >= SlugChurnBoundaryB[n].Y)
							p++;
						else
							break;
					}

					if (DispersedbubbleBubblyBoundaryB[p].X > SlugChurnBoundaryB[n].X)
					{
						p = 0;
						continue;
					}
					else break;
				}

				EndPoint = n;
			}
		}

		public void GetBubblySlugBoundaryC(out int StartPoint, out int EndPoint)
		{
			double[] Ugs = new double[GridNumber];
			double[] Uls = new double[GridNumber];

			double C0;
			double Vgj;
			// Distribution parameter; near 1.2 when Rog is much smaller than Rol.
			C0 = 1.2 - 0.2 * Math.Sqrt(Rog / Rol);
			// Drift velocity already divided by C0, which the next formula relies on.
			Vgj = Math.Sqrt(2) * Math.Pow(St * g * (Rol - Rog) / Rol / Rol, criticalVoidFraction0) * Math.Pow(0.7, 1.75) / C0;

			StartPoint = 0;

			int i =  StartPoint;
			
			do 
			{
				Uls[i] = Math.Pow(10, Math.Log10(MinUls) + i * Ystep);

				// Solving 0.3 = Ugs/(C0·(Ugs + Uls) + C0·Vgj) for Ugs gives this; since Vgj was
				// divided by C0, C0·Vgj is the undivided drift term. With C0 = 1.2 the divisor is
				// 1/0.36 − 1 ≈ 1.78.
				Ugs[i] = (Uls[i] + Vgj) / ((1/(criticalVoidFraction2 * C0)) - 1);

				BubblySlugBoundaryC[i].X = (float)Ugs[i];
				BubblySlugBoundaryC[i].Y = (float)Uls[i];
				i++;
			} while (Ugs[i-1] < MaxUgs && Uls[i-1] < MaxUls);
			
			EndPoint = i-1;
		}

		public void GetSlugChurnBoundaryC(out int StartPoint, out int EndPoint)
		{
			double[] Ugs = new double[GridNumber];
			double[] Uls = new double[GridNumber];

			double C0;
			double Vgj0;
			double Vgj;
			C0 = 1.2 - 0.2 * Math.Sqrt(Rog / Rol);
			Vgj0 = 0.35 * Math.Sqrt((Rol - Rog) * g * d / Rol);
			// Second drift velocity scaled by a viscosity group to the power 1/18; used with Vgj0
			// in the churn relation below.
			Vgj = 0.75 * Math.Sqrt((Rol - Rog) * g * d / Rol) * Math.Pow((Rol - Rog) * g * d * d * d / (Rol * Math.Pow(Mul / (Rol), 2)), 1.0/18);

			// inp is a mixture velocity and inv the Uls it yields; they start at 10 and MinUls so
			// the first factor is 1.
			double inp = 10, inv = MinUls;

			StartPoint = 0;

			int i =  StartPoint, j = StartPoint;

			// Finds the mixture velocity whose Uls is MinUls by scaling inp by (MinUls/inv)^0.001
			// until inv is within 0.1% of MinUls; the line then begins at the bottom of the plot.
			do
			{
				inp = inp * Math.Pow(MinUls / inv, 0.001);
				inv = inp - (C0 * inp + Vgj0) * (1 - 0.813*Math.Pow(((C0 - 1) * inp + Vgj0) / (inp + Vgj), 0.75));
			}while (Math.Abs(inv / MinUls - 1) > 0.001);

			do
			{
				// Adds i·0.0007 decades (with default steps) to the current inp each pass, so
				// spacing grows: after i points log10 has risen by 0.0007·i(i+1)/2, e.g. 3.535
				// decades at i = 100.
				inp = Math.Pow(10, System.Math.Log10(inp) + i * (Ystep + Xstep) / 10); 
			
				Uls[i] = inp - (C0 * inp + Vgj0) * (1 - 0.813*Math.Pow(((C0 - 1) * inp + Vgj0) / (inp + Vgj), 0.75));

				// Ugs is what remains of the mixture velocity after the liquid part.
				Ugs[i] = inp - Uls[i];

				SlugChurnBoundaryC[i].X = (float)Ugs[i];
				SlugChurnBoundaryC[i].Y = (float)Uls[i];
				i++;
			} while (Ugs[i-1] < MaxUgs && Uls[i-1] < MaxUls);

			//找出弹状-搅拌与环状-分散交界线交点
			if (FrmFlowPatternGraph.isBoundaryC3Valid)
			{
				j = 0;
				for (; j < 1000; j++)
				{
					if (SlugChurnBoundaryC[j].X >= SlugAnnularBoundaryC[0].X)
						break;
				}

				EndPoint = j;
			}
			else EndPoint = i-1;
		}

		public void GetSlugAnnularBoundaryC(out int StartPoint, out int EndPoint)
		{
			double[] Ugs = new double[GridNumber];
			double[] Uls = new double[GridNumber];

			double KL;
			double Vlm;
			// Liquid viscosity number built from Mul, Rol, St and the capillary length
			// √(St/(g·Δρ)).
			KL = Mul / Math.Sqrt(Rol * St * Math.Sqrt(St / (g * (Rol - Rog))));
			// Constant gas velocity (St·g·Δρ/Rog²)^0.25 scaled by KL^−0.2, drawn as a vertical
			// line over the Uls grid.
			Vlm = Math.Pow(St * g * (Rol - Rog) / Rog / Rog, criticalVoidFraction0) * Math.Pow(KL, - 0.2);

			StartPoint = 0;
			
			int i =  StartPoint;
			int j =  StartPoint, k = StartPoint;

			do 
			{
				Ugs[i] = Vlm;
				
				Uls[i] = Math.Pow(10, Math.Log10(MinUls) + i * Ystep);

				SlugAnnularBoundaryC[i].X = (float)Ugs[i];
				SlugAnnularBoundaryC[i].Y = (float)Uls[i];

				i++;
			} while (Ugs[i-1] < MaxUgs && Uls[i-1] < MaxUls);
			
			EndPoint = i-1;

			//找出弹状-搅拌与环状-搅拌分离交点
			if (FrmFlowPatternGraph.isBoundaryC2Valid)
			{
				int l = 0;
				for (; l < 1000; l++)
				{
					while (SlugChurnBoundaryC[j].Y <= SlugAnnularBoundaryC[l].Y)
						j++;

					if (SlugChurnBoundaryC[j].X >= SlugAnnularBoundaryC[l].X)
						break;
				}

				StartPoint = l;
			}

			//找出弹状-搅拌与泡状-弹状分离线交点
			if (FrmFlowPatternGraph.isBoundaryC1Valid)
			{
				int m = 0;
				for (; m < 1000; m++)
				{
					while (BubblySlugBoundaryC[k].Y <= SlugAnnularBoundaryC[m].Y)
						k++;

					if (BubblySlugBoundaryC[k].X >= SlugAnnularBoundaryC[m].X)
						break;
				}

				EndPoint = m;
			}
		}

		public void GetChurnAnnularBoundaryC(out int StartPoint, out int EndPoint)
		{
			double[] Ugs = new double[GridNumber];
			double[] Uls = new double[GridNumber];

			double Ub, u2;
			double C0, Vgj0, Vgj;
			C0 = 1.2 - 0.2 * Math.Sqrt(Rog / Rol);
			Vgj0 = 0.35 * Math.Sqrt((Rol - Rog) * g * d / Rol);
			Vgj = 0.75 * Math.Sqrt((Rol - Rog) * g * d / Rol) * Math.Pow((Rol - Rog) * g * d * d * d / (Rol * Math.Pow(Mul / (Rol), 2)), 1.0/18);
			// Starting mixture velocity for the first Uls; each later Uls begins from the previous
			// converged Ub.
			Ub = 1;

			StartPoint = 0;

			int i =  StartPoint;
			int k =  StartPoint;

			double error;

			do 
			{
				Uls[i] = Math.Pow(10, Math.Log10(MinUls) + i * Ystep);

				// Damped fixed-point search for Ub where u2 equals error; each pass scales Ub by
				// (error/u2)^0.01 and it stops within 0.1%.
				do
				{
					// Gas-velocity Froude-type term (Ugs² divided by Δρ·g·d/Rog) plus 0.11.
					u2 = (Ub - Uls[i]) * (Ub - Uls[i]) / ((Rol - Rog) * g * d / Rog) + 0.11;
					error = 1 - 0.813 * Math.Pow(((C0 - 1) * Ub + Vgj0) / (Ub + Vgj), 0.75);

					Ub = Ub * Math.Pow(error / u2, 1e-2);
				} while (Math.Abs(u2 / error - 1) > 1e-3);

				Ugs[i] = Ub - Uls[i];

				ChurnAnnularBoundaryC[i].X = (float)Ugs[i];
				ChurnAnnularBoundaryC[i].Y = (float)Uls[i];
				i++;
			} while (Ugs[i-1] < MaxUgs && Uls[i-1] < MaxUls);
			
			EndPoint = i-1;
			//找出环状-搅拌与环状-分散分离线交点
			if (FrmFlowPatternGraph.isBoundaryC2Valid)
			{
				int j = 0;
				for (; j < 1000; j++)
				{
					while (SlugChurnBoundaryC[k].Y <= ChurnAnnularBoundaryC[j].Y)
						k++;

					if (SlugChurnBoundaryC[k].X >= ChurnAnnularBoundaryC[j].X)
						break;
				}

				EndPoint = j;
			}
		}

		public void GetBubblyPlugChurnBoundaryD(out int StartPoint, out int EndPoint)
		{
			double[] Ugs = new double[GridNumber];
			double[] Uls = new double[GridNumber];

			double V0D;
			// Same rise-velocity group as set B with coefficient 1.15.
			V0D = 1.15 * Math.Pow(g * St * (Rol - Rog) / Rol / Rol, criticalVoidFraction0);

			StartPoint = 0;

			int i =  StartPoint;
			int j = StartPoint, k = StartPoint;
			
			do 
			{
				Uls[i] = Math.Pow(10, Math.Log10(MinUls) + i * Ystep);

				// Solving 0.25 = Ugs/(Ugs + Uls + V0D) gives Ugs = (Uls + V0D)/3.
				Ugs[i] = (Uls[i] + V0D) / 3;

				BubblyPlugChurnBoundaryD[i].X = (float)Ugs[i];
				BubblyPlugChurnBoundaryD[i].Y = (float)Uls[i];
				i++;
			} while (Ugs[i-1] < MaxUgs && Uls[i-1] < MaxUls);
			
			EndPoint = i-1;

			//找出泡状-弹状-搅拌和弥散泡-中间流分离线交点
			if (FrmFlowPatternGraph.isBoundaryD3Valid)
			{
				j = 0;
				for (; j < 1000; j++)
				{
					if (BubblyPlugChurnBoundaryD[j].Y > FromDispersedbubbleBoundaryD[0].Y)
						break;
				}

				EndPoint = j;
			}

			//找出泡状-弹状-搅拌和环状-中间流分离线交点
			if (FrmFlowPatternGraph.isBoundaryD5Valid)
			{
				k = 0;
				for (; k < 1000; k++)
				{
					if (BubblyPlugChurnBoundaryD[k].X > FromAnnularBoundaryD[0].X)
						break;
				}

				EndPoint = k;
			}

			// With both limits active the line stops at whichever comes first.
			if (FrmFlowPatternGraph.isBoundaryD3Valid && FrmFlowPatternGraph.isBoundaryD5Valid)
				EndPoint = Math.Min(j, k);
		}

		public void GetDispersedbubbleChurnBoundaryD(out int StartPoint, out int EndPoint)
		{
			double[] Ugs = new double[GridNumber];
			double[] Uls = new double[GridNumber];

			StartPoint = 0;

			int i =  StartPoint;

			do 
			{
				Uls[i] = Math.Pow(10, Math.Log10(MinUls) + i * Ystep);

				// Keeps gas fraction Ugs/(Ugs + Uls) at 0.74: Ugs = Uls·0.74/0.26.
				Ugs[i] = Uls[i] * criticalVoidFraction3 / 0.26;

				DispersedbubbleChurnBoundaryD[i].X = (float)Ugs[i];
				DispersedbubbleChurnBoundaryD[i].Y = (float)Uls[i];
				i++;
			} while (Ugs[i-1] < MaxUgs && Uls[i-1] < MaxUls);
			
			EndPoint = i-1;

			//找出弥散泡-中间流和泡状-弹状-搅拌的分离线交点
			int j, k;
			// Starts at the first point above the horizontal dispersed-bubble level and ends at
			// the first point right of the vertical annular line.
			if (FrmFlowPatternGraph.isBoundaryD3Valid)
			{
				j = 0;
				for (; j < 1000; j++)
				{
					if (DispersedbubbleChurnBoundaryD[j].Y > FromDispersedbubbleBoundaryD[0].Y)
						break;
				}

				StartPoint = j;
			}

			//找出弥散泡-中间流和环状-中间流的分离线交点
			if (FrmFlowPatternGraph.isBoundaryD5Valid)
			{
				k = 0;
				for (; k < 1000; k++)
				{
					if (DispersedbubbleChurnBoundaryD[k].X > FromAnnularBoundaryD[0].X)
						break;
				}

				EndPoint = k;
			}
		}

		//弥散泡状流
		public void GetFromDispersedbubbleBoundaryD(out int StartPoint, out int EndPoint)
		{
			double[] Ugs = new double[GridNumber];
			double[] Uls = new double[GridNumber];

			StartPoint = 0;

			int i =  StartPoint;

			do 
			{
				Ugs[i] = Math.Pow(10, Math.Log10(MinUgs) + i * Xstep);

				// Constant Uls from g, St, Δρ, d, Mul and Rol, drawn as a horizontal line over the
				// Ugs grid.
				Uls[i] = 6.8 * Math.Pow(g * St * (Rol - Rog), 0.278) * Math.Pow(d / Mul, 0.112) / Math.Pow(Rol, 0.444);

				FromDispersedbubbleBoundaryD[i].X = (float)Ugs[i];
				FromDispersedbubbleBoundaryD[i].Y = (float)Uls[i];
				i++;
			} while (Ugs[i-1] < MaxUgs && Uls[i-1] < MaxUls);
			
			EndPoint = i-1;

			//找出弥散泡与泡状-弹状-搅拌的分离点
			int j, m, k, p, q;
			if (FrmFlowPatternGraph.isBoundaryD1Valid)
			{
				j = 0;
				for (; j < 1000; j++)
				{
					if (BubblyPlugChurnBoundaryD[j].Y > FromDispersedbubbleBoundaryD[0].Y)
						break;
				}

				// Converts that crossing point's Ugs back to a fractional grid index; m becomes
				// the first whole index above it. Example: X = 0.1 gives log10(10)/0.004 = 250, so
				// m = 251.
				double tmp = Math.Log10(BubblyPlugChurnBoundaryD[j].X / MinUgs) / Xstep;
				
				m = 0;
				
				for (; m < 1000; m++)
				{
					if (m > tmp)
						break;
				}

				StartPoint = m;
			}

			if (FrmFlowPatternGraph.isBoundaryD5Valid)
			{
				k = 0;
				for (; k < 1000; k++)
				{
					if (FromDispersedbubbleBoundaryD[k].X > FromAnnularBoundaryD[0].X)
						break;
				}

				EndPoint = k;
			}

			// Same index conversion for the crossing with the 0.74 gas-fraction line; the smaller
			// end wins, so the line stops at its first limit.
			if (FrmFlowPatternGraph.isBoundaryD2Valid)
			{
				p = 0;
				for (; p < 1000; p++)
				{
					if (DispersedbubbleChurnBoundaryD[p].Y > FromDispersedbubbleBoundaryD[0].Y)
						break;
				}

				double tmp1 = Math.Log10(DispersedbubbleChurnBoundaryD[p].X / MinUgs) / Xstep;
				
				q = 0;
				
				for (; q < 1000; q++)
				{
					if (q > tmp1)
						break;
				}

				EndPoint = Math.Min(EndPoint, q);
			}
		}

		public void GetPlugChurnBoundaryD(out int StartPoint, out int EndPoint)
		{
			double[] Ugs = new double[GridNumber];
			double[] Uls = new double[GridNumber];

			// Pipe cross-section area, turning superficial velocities into volume flows.
			double S = (Math.PI * d * d / 4);

			double a0f, CDcf, CDvs, Csp, Cv;
			a0f = Math.Sqrt(Rog) / (S * Math.Sqrt(g * d * (Rol - Rog)));
			CDvs = Math.Sqrt(Rol) / (S * Math.Sqrt(g * d * (Rol - Rog)));
			Csp = 0.35 * S * Math.Sqrt(g * d * (Rol - Rog) / Rol);
			double Cc;
			double Qls = 0;

			StartPoint = 0;

			int i =  StartPoint;
			int k = 0, q = 0;
			double tmp;
			
			// Raises Qls in steps of MinUls·S until Cc is no longer negative; Qls and tmp from the
			// last pass fix the line. CDcf is (3·Qls·Mul/(g·π·d·Rol))^(1/3) and Cv = 1 − 4·CDcf/d.
			do
			{			
				Qls += MinUls * S;

				tmp = Math.Pow(plugChurnTransitionConstant - Math.Sqrt(Qls * CDvs), 2) / a0f;
				
				CDcf = Math.Pow(((3 * Qls * Mul) / (g * Math.PI * d * Rol)), 1.0/3.0);

				Cv = (1 - 4 * CDcf / d);

				Cc = tmp - Cv * (1.2 * (tmp - Qls) + Csp);
			} while (Cc < 0);

			do 
			{
				Uls[i] = Math.Pow(10, Math.Log10(MinUls) + i * Ystep);

				// (tmp − Qls)/S is fixed after the search, so Ugs + Uls is constant along this
				// line; it stops once Ugs reaches MinUgs.
				Ugs[i] = (tmp - Qls) / S - Uls[i];

				PlugChurnBoundaryD[i].X = (float)Ugs[i];
				PlugChurnBoundaryD[i].Y = (float)Uls[i];
				i++;
			} while (Ugs[i-1] < MaxUgs && Uls[i-1] < MaxUls && Ugs[i-1] > MinUgs);
			
			EndPoint = i-1;
			//找出泡状-弹状-搅拌和弹状-搅拌的分离点
			if (FrmFlowPatternGraph.isBoundaryD1Valid)
			{
				q = 0;
				for (; q < 1000; q++)
				{
					while (BubblyPlugChurnBoundaryD[k].Y <= PlugChurnBoundaryD[q].Y)
						k++;

					if (BubblyPlugChurnBoundaryD[k].X >= PlugChurnBoundaryD[q].X)
						break;
				}

				EndPoint = q;
			}
		}

		public void GetFromAnnularBoundaryD(out int StartPoint, out int EndPoint)
		{
			double[] Ugs = new double[GridNumber];
			double[] Uls = new double[GridNumber];

			StartPoint = 0;

			int i =  StartPoint;

			do 
			{
				Uls[i] = Math.Pow(10, Math.Log10(MinUls) + i * Ystep);

				// Vertical line where the dimensionless gas velocity Ugs·√Rog/√(g·d·Δρ) equals 1.
				// Example: d = 0.01, Δρ = 1000, Rog = 1 gives Ugs ≈ 9.9.
				Ugs[i] = criticalDimensionlessUgs * Math.Sqrt(g * d * (Rol - Rog)) / Math.Sqrt(Rog);

				FromAnnularBoundaryD[i].X = (float)Ugs[i];
				FromAnnularBoundaryD[i].Y = (float)Uls[i];
				i++;
			} while (Ugs[i-1] < MaxUgs && Uls[i-1] < MaxUls);
			
			EndPoint = i-1;
		}

		public void GetConstantQualityBoundary(out int StartPoint, out int EndPoint, double Quality)
		{
			double[] Ugs = new double[GridNumber];
			double[] Uls = new double[GridNumber];

			StartPoint = 0;

			int i =  StartPoint;

			do 
			{
				Uls[i] = Math.Pow(10, Math.Log10(MinUls) + i * Ystep);

				// From the mass-flow ratio Rog·Ugs/(Rol·Uls) = Quality/(1 − Quality). Quality 0
				// puts every point at Ugs 0; Quality 1 makes Ugs infinite, so the loop stops after
				// one point.
				Ugs[i] = Uls[i] * (Quality * Rol) / ((1 - Quality) * Rog);

				ConstantQualityBoundary[i].X = (float)Ugs[i];
				ConstantQualityBoundary[i].Y = (float)Uls[i];
				i++;
			} while (Ugs[i-1] < MaxUgs && Uls[i-1] < MaxUls);
			
			EndPoint = i-1;
		}
		
	}
}
