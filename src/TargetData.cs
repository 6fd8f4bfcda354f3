using System;
using System.Windows.Forms;


namespace OBMERA.QUANOVEX.FlowPattern.DataAnalysis
{
	/// <summary>
	/// Turns the averaged readings into R134a states at the loop inlet, test-section inlet and
	/// outlet, and the observation point, and derives quality, velocities and fluxes from them.
	/// </summary>
	public class TargetData:SourceData
	{
		//Inlet status of the working loop which means the point before preheating
		private R134aProperty Point2;
		
		//Inlet status of the test section which means the point after preheating
		private R134aProperty Point3;
		
		//Inlet saturated status of the test section which means the point after preheating
		private R134aProperty Point3Sat;
		
		//Outlet status of the test section
		private R134aProperty Point4;
		
		//Outlet saturated status of the test section
		private R134aProperty Point4Sat;
		
		//Outlet status calculated by thermal balanced calculation of the test section
		private R134aProperty Point0;
		
		//Outlet saturated status calculated by thermal balanced calculation of the test section
		private R134aProperty Point0Sat;
		
		//Outlet of the point where the CCD camera took the photo 
		private R134aProperty PointObservation;
		private R134aProperty PointObservationSat;

		//Constructor
		public TargetData(string fileName):base(fileName)
		{
			Point2=new R134aProperty(this.T2,this.P2);
			Point3=new R134aProperty(this.T3,this.P3);
			// Each saturated state is built at the measured pressure with that state's saturation
			// temperature, so its liquid and vapour enthalpies bound the two-phase range.
			double Tsat1=Point3.SaturatedTemperature;
			Point3Sat=new R134aProperty(Tsat1,this.P3);
			Point4=new R134aProperty(this.T4,this.P4);
			double Tsat2=Point4.SaturatedTemperature;
			Point4Sat=new R134aProperty(Tsat2,this.P4);
			Point0=new R134aProperty(this.T0,this.P0);
			double Tsat3=Point0.SaturatedTemperature;
			Point0Sat=new R134aProperty(Tsat3,this.P0);
			PointObservation=new R134aProperty(this.T,this.P);
			double Tsat4=PointObservation.SaturatedTemperature;
			PointObservationSat=new R134aProperty(Tsat4,this.P);
		}

		//Inlet fluid status, liquid or saturated, of the test section
		public string getInletFluidState()
		{
			string inletFluidState=Point3.State;
			return inletFluidState;
		}

		public double getInletQuality()
		{
			double inletEnthalpy;
			double inletQuality;
			// Unless the test-section inlet reads as liquid, inlet enthalpy comes from an energy
			// balance over the preheater: loop-inlet liquid enthalpy plus preheater power and loss
			// per unit mass flow.
			if (Point3.State!="liquid")
			{
				inletEnthalpy=(this.M*Point2.LiquidEnthalpy+Power1+this.ThermalLoss1)/M;
			}
			else
			{
				inletEnthalpy=Point3.LiquidEnthalpy;
			}
			// Quality is clamped to 0 below saturated liquid and to 1 above saturated vapour,
			// never extrapolated.
			if (inletEnthalpy<=Point3Sat.LiquidEnthalpy)
			{
				inletQuality=0;
			}
			else if (inletEnthalpy>=Point3Sat.VapourEnthalpy)
			{
				inletQuality=1;
			}
			else
			{
				inletQuality=(inletEnthalpy-Point3Sat.LiquidEnthalpy)/(Point3Sat.VapourEnthalpy-Point3Sat.LiquidEnthalpy);
			}
		
			return inletQuality;
		}
		public double getOutletQuality()
		{
			double outletEnthalpy;
			double outletQuality;
			if (Point3.State!="liquid")
			{
				// Outlet balance adds the test-section power and its second loss on top of the
				// inlet balance; with a liquid inlet it starts from the measured inlet enthalpy
				// instead.
				outletEnthalpy=(this.M*Point2.LiquidEnthalpy+Power1+Power2+this.ThermalLoss1+this.ThermalLoss2)/M;
			}
			else
			{
				outletEnthalpy=(this.M*Point3.LiquidEnthalpy+Power2+this.ThermalLoss2)/M;
			}
			// Outlet quality is measured against saturation at the observation point, not at the
			// test-section outlet.
			if (outletEnthalpy<=PointObservationSat.LiquidEnthalpy)
			{
				outletQuality=0;
			}
			else if (outletEnthalpy>=PointObservationSat.VapourEnthalpy)
			{
				outletQuality=1;
			}
			else
			{
				outletQuality=(outletEnthalpy-PointObservationSat.LiquidEnthalpy)/(PointObservationSat.VapourEnthalpy-PointObservationSat.LiquidEnthalpy);
			}
			return outletQuality;
		}
		public double getInletLiquidVelocity()
		{	
			double velocity;
			// Superficial liquid velocity: liquid mass flow over density times the tube area
			// πD²/4.
			velocity=4*(1-getInletQuality())*this.M/(this.Point3.LiquidDensity*System.Math.PI*Math.Pow(this.D,2));
			return velocity;
		}
		public double getInletVapourVelocity()
		{
			double velocity;
			velocity=4*getInletQuality()*this.M/(this.Point3.VapourDensity*System.Math.PI*Math.Pow(this.D,2));
			return velocity;
		}

		public double getOutletLiquidVelocity()
		{	
			double velocity;
			velocity=4*(1-getOutletQuality())*this.M/(this.PointObservation.LiquidDensity*System.Math.PI*Math.Pow(this.D,2));
			return velocity;
		}
		public double getOutletVapourVelocity()
		{
			double velocity;
			velocity=4*getOutletQuality()*this.M/(this.PointObservation.VapourDensity*System.Math.PI*Math.Pow(this.D,2));
			return velocity;
		}
		public double getMassFlux()
		{
			double massFlux;
			// Mass flux over the circular cross-section, e.g. M=0.01 and D=0.002 give about 3183.
			massFlux=4*this.M/(System.Math.PI*D*D);
			return massFlux;
		}
		public double getHeatFlux()
		{
			double heatFlux;
			// Heat flux over the inner wall area πDL, using the test-section power only.
			heatFlux=Power2/(System.Math.PI*D*L);
			return heatFlux;
		}
	}
}
