/*
 * Each class here is a fixed record of air–water properties at one state point. The parameterless
 * constructor sets the readonly Temperature and Pressure fields, and each property getter returns
 * a literal constant. No getter reads Temperature or Pressure, so those two fields only label the
 * record and nothing is interpolated between classes. The six classes share no base type or
 * interface, so a caller picks one by naming its concrete type and then reads the same five
 * members from it.
 */
namespace OBMERA.QUANOVEX.FlowPattern.DataAnalysis
{
    public class AirWater1bar0CProperty
    {
        /// <summary>
        /// These readonly fields are assigned only in the constructor, so an instance's state point
        /// is fixed once it is built. They are public fields, unlike the five values below, which
        /// are properties.
        /// </summary>
        public readonly double Temperature;
        public readonly double Pressure;
        public AirWater1bar0CProperty()
        {
            this.Temperature = 0;
            // Every class in this file stores 100000 here; only Temperature and the returned
            // constants differ between them. No 273.15 offset is applied to Temperature, unlike
            // the temperatures SourceData parses.
            this.Pressure = 100000;
        }
        public double LiquidDensity
        {
            get
            {
                // Changing a property value means editing this literal. Nothing derives it from
                // the fields, so Temperature and the getters can drift apart if only one of them
                // is edited.
                return 1000;
            }
        }
        public double VapourDensity
        {
            get
            {
                return 1.29;
            }
        }
        public double LiquidViscosity
        {
            get
            {
                return 0.001791;
            }
        }
        public double VapourViscosity
        {
            get
            {
                return 0.0000172;
            }
        }

        public double SurfaceTension
        {
            get
            {
                return 0.0756;
            }
        }
    }
    /// <summary>
    /// This class has the same shape as the one above. Adding a state point means copying all seven
    /// members, since no shared type forces them to match.
    /// </summary>
    public class AirWater1bar15CProperty
    {
        public readonly double Temperature;
        public readonly double Pressure;
        
        public AirWater1bar15CProperty()
        {
            // This field holds 15.5, so code that matches on Temperature must use 15.5, whatever
            // the class name suggests.
            this.Temperature = 15.5;
            this.Pressure = 100000;
        }
        public double LiquidDensity
        {
            get
            {
                return 998;
            }
        }
        public double VapourDensity
        {
            get
            {
                return 1.22;
            }
        }
        public double LiquidViscosity
        {
            get
            {
                return 0.0012329;
            }
        }
        public double VapourViscosity
        {
            get
            {
                return 0.0000179;
            }
        }

        public double SurfaceTension
        {
            get
            {
                return 0.07335;

            }
        }
    }
    public class AirWater1bar20CProperty
    {
        public readonly double Temperature;
        public readonly double Pressure;
        public AirWater1bar20CProperty()
        {
            this.Temperature = 20;
            this.Pressure = 100000;
        }
        public double LiquidDensity
        {
            get
            {
                // This returns 998, the same as the class above, so LiquidDensity alone cannot
                // tell these two records apart.
                return 998;
            }
        }
        public double VapourDensity
        {
            get
            {
                return 1.21;
            }
        }
        public double LiquidViscosity
        {
            get
            {
                return 0.001071;
            }
        }
        public double VapourViscosity
        {
            get
            {
                return 0.0000181;
            }
        }

        public double SurfaceTension
        {
            get
            {
                return 0.0728;
            }
        }
     }
    public class AirWater1bar25CProperty
    {
        public readonly double Temperature;
        public readonly double Pressure;
 
        public AirWater1bar25CProperty()
        {
            this.Temperature = 25;
            this.Pressure = 100000;
        }
        public double LiquidDensity
        {
            get
            {
                return 997;
            }
        }
        public double VapourDensity
        {
            get
            {
                return 1.19;
            }
        }
        public double LiquidViscosity
        {
            get
            {
                return 0.0008909;
            }
        }
        public double VapourViscosity
        {
            get
            {
                return 0.0000184;
            }
        }

        public double SurfaceTension
        {
            get
            {
                return 0.072;
            }
        }
    }
    public class AirWater1bar50CProperty
    {
        public readonly double Temperature;
        public readonly double Pressure;

        public AirWater1bar50CProperty()
        {
            this.Temperature = 50;
            this.Pressure = 100000;
        }
        public double LiquidDensity
        {
            get
            {
                return 988;
            }
        }
        public double VapourDensity
        {
            get
            {
                return 1.07;
            }
        }
        public double LiquidViscosity
        {
            get
            {
                return 0.000547;
            }
        }
        public double VapourViscosity
        {
            get
            {
                return 0.0000195;
            }
        }

        public double SurfaceTension
        {
            get
            {
                return 0.0679;
            }
        }
    }
    public class AirWater1bar100CProperty
    {
        public readonly double Temperature;
        public readonly double Pressure;

        public AirWater1bar100CProperty()
        {
            this.Temperature = 100;
            this.Pressure = 100000;
        }
        public double LiquidDensity
        {
            get
            {
                return 958;
            }
        }
        public double VapourDensity
        {
            get
            {
                return 0.95;
            }
        }
        public double LiquidViscosity
        {
            get
            {
                return 0.000282;
            }
        }
        public double VapourViscosity
        {
            get
            {
                return 0.0000217;
            }
        }

        public double SurfaceTension
        {
            get
            {
                // Across the six classes SurfaceTension falls as Temperature rises, but each value
                // is a separate literal, not a computed one.
                return 0.0589;
            }
        }
    }
}
