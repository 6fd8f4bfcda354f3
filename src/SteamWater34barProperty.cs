/*
 * These are two fixed steam–water property records at higher pressures. Each constructor sets the
 * readonly Temperature and Pressure fields, and each getter returns a literal with no calculation
 * from those fields.
 */
namespace OBMERA.QUANOVEX.FlowPattern.DataAnalysis
{
    public class SteamWater34barProperty
    {
        public readonly double Temperature;
        public readonly double Pressure;
        public SteamWater34barProperty()
        {
            this.Temperature = 241.7;
            // Pressure is 3450000, on the scale SourceData produces by multiplying bar by 100000;
            // Temperature carries no 273.15 offset.
            this.Pressure = 3450000;
        }
        public double LiquidDensity
        {
            get
            {
                return 811;
            }
        }
        public double VapourDensity
        {
            get
            {
                return 17.28;
            }
        }
        public double LiquidViscosity
        {
            get
            {
                return 0.000115;
            }
        }
        public double VapourViscosity
        {
            get
            {
                return 0.0000175;
            }
        }

        public double SurfaceTension
        {
            get
            {
                return 0.028;
            }
        }
    }
    public class SteamWater69barProperty
    {
        public readonly double Temperature;
        public readonly double Pressure;
        public SteamWater69barProperty()
        {
            this.Temperature = 284.8;
            // In this higher-pressure record, LiquidDensity, LiquidViscosity and SurfaceTension
            // are lower than in the class above, while VapourDensity and VapourViscosity are
            // higher.
            this.Pressure = 6900000;
        }
        public double LiquidDensity
        {
            get
            {
                return 740;
            }
        }
        public double VapourDensity
        {
            get
            {
                return 36.5;
            }
        }
        public double LiquidViscosity
        {
            get
            {
                return 0.000096;
            }
        }
        public double VapourViscosity
        {
            get
            {
                return 0.0000192;
            }
        }

        public double SurfaceTension
        {
            get
            {
                // As with every other getter here, changing this value means editing the literal.
                return 0.0178;
            }
        }
    }
}
