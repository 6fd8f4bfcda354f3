/*
 * These are fixed R134a property records at three state points. Each constructor sets the readonly
 * Temperature and Pressure fields, and each getter returns a literal constant that nothing derives
 * from those fields. The three classes share no base type, so a caller selects one by its concrete
 * type.
 */
namespace OBMERA.QUANOVEX.FlowPattern.DataAnalysis
{
    public class R134a6barProperty
    {
        public readonly double Temperature;
        public readonly double Pressure;
        public R134a6barProperty()
        {
            // Temperature is stored as written, with no 273.15 offset, unlike the temperatures
            // SourceData parses. Pressure is on the same scale as SourceData's conversion of bar
            // times 100000, so 600000 corresponds to a parsed value of 6.
            this.Temperature = 21.6;
            this.Pressure = 600000;
        }
        public double LiquidDensity
        {
            get
            {
                return 1218;
            }
        }
        public double VapourDensity
        {
            get
            {
                return 29;
            }
        }
        public double LiquidViscosity
        {
            get
            {
                return 0.0002102;
            }
        }
        public double VapourViscosity
        {
            get
            {
                return 0.0000117;
            }
        }

        public double SurfaceTension
        {
            get
            {
                return 0.0084;
            }
        }
    }
    public class R134a10barProperty
    {
        public readonly double Temperature;
        public readonly double Pressure;
        public R134a10barProperty()
        {
            // Temperature and Pressure rise together across the three classes (21.6 with 600000,
            // 39.4 with 1000000, 52.5 with 1400000), while LiquidDensity and SurfaceTension fall
            // and VapourDensity rises.
            this.Temperature = 39.4;
            this.Pressure = 1000000;
        }
        public double LiquidDensity
        {
            get
            {
                return 1148;
            }
        }
        public double VapourDensity
        {
            get
            {
                return 49.1;
            }
        }
        public double LiquidViscosity
        {
            get
            {
                return 0.0001708;
            }
        }
        public double VapourViscosity
        {
            get
            {
                return 0.0000126;
            }
        }

        public double SurfaceTension
        {
            get
            {
                return 0.0062;
            }
        }
    }
    public class R134a14barProperty
    {
        public readonly double Temperature;
        public readonly double Pressure;
        public R134a14barProperty()
        {
            this.Temperature = 52.5;
            this.Pressure = 1400000;
        }
        public double LiquidDensity
        {
            get
            {
                return 1090;
            }
        }
        public double VapourDensity
        {
            get
            {
                return 70.7;
            }
        }
        public double LiquidViscosity
        {
            get
            {
                return 0.0001473;
            }
        }
        public double VapourViscosity
        {
            get
            {
                return 0.0000133;
            }
        }

        public double SurfaceTension
        {
            get
            {
                // Each getter is evaluated on every read but always returns its literal, so
                // editing a value here changes what every caller sees.
                return 0.0046;
            }
        }
    }
}
