using System;

namespace OBMERA.QUANOVEX.FlowPattern.DataAnalysis
{
    /// <summary>
    /// R134a state at a temperature in K and a pressure in Pa. The data are saturated values every
    /// 5 K from 248.15 K to 363.15 K (Tillner-Roth and Baehr equation of state, IIR enthalpy
    /// reference: 200 kJ/kg for saturated liquid at 0 °C; Huber 2003 viscosity; Mulero 2012
    /// surface tension), interpolated linearly in T, the pressure as ln P. Outside the table the
    /// end interval is extrapolated. The liquid is taken as incompressible.
    /// </summary>
    public class R134aProperty
    {
        private static readonly double[] tableT = {248.15, 253.15, 258.15, 263.15, 268.15, 273.15, 278.15, 283.15,
            288.15, 293.15, 298.15, 303.15, 308.15, 313.15, 318.15, 323.15, 328.15, 333.15, 338.15, 343.15,
            348.15, 353.15, 358.15, 363.15};
        private static readonly double[] tableP = {106400, 132735, 163940, 200603, 243342, 292803, 349659, 414607,
            488374, 571707, 665381, 770196, 886981, 1016590, 1159920, 1317910, 1491510, 1681780, 1889820, 2116830,
            2364120, 2633200, 2925830, 3244180};
        private static readonly double[] lnTableP = Array.ConvertAll(tableP, new Converter<double, double>(Math.Log));
        private static readonly double[] tableLiquidDensity = {1373.45, 1358.27, 1342.83, 1327.13, 1311.12, 1294.78,
            1278.07, 1260.96, 1243.40, 1225.33, 1206.71, 1187.46, 1167.50, 1146.74, 1125.05, 1102.31, 1078.32,
            1052.86, 1025.64, 996.248, 964.088, 928.244, 887.164, 837.826};
        private static readonly double[] tableVapourDensity = {5.50593, 6.78450, 8.28701, 10.0412, 12.0772, 14.4282,
            17.1309, 20.2258, 23.7584, 27.7803, 32.3500, 37.5353, 43.4156, 50.0850, 57.6572, 66.2716, 76.1038,
            87.3794, 100.398, 115.572, 133.494, 155.078, 181.853, 216.761};
        private static readonly double[] tableLiquidEnthalpy = {167188, 173636, 180138, 186697, 193316, 200000,
            206752, 213577, 220480, 227468, 234546, 241722, 249007, 256409, 263943, 271623, 279469, 287505, 295762,
            304282, 313128, 322390, 332224, 342928};
        private static readonly double[] tableVapourEnthalpy = {383449, 386554, 389628, 392665, 395659, 398603,
            401492, 404318, 407073, 409748, 412334, 414819, 417189, 419429, 421519, 423437, 425153, 426630, 427818,
            428650, 429030, 428814, 427760, 425416};
        private static readonly double[] tableLiquidViscosity = {3.72925e-04, 3.47588e-04, 3.24568e-04, 3.03553e-04,
            2.84280e-04, 2.66529e-04, 2.50111e-04, 2.34868e-04, 2.20660e-04, 2.07368e-04, 1.94888e-04, 1.83127e-04,
            1.72006e-04, 1.61450e-04, 1.51392e-04, 1.41773e-04, 1.32533e-04, 1.23616e-04, 1.14961e-04, 1.06506e-04,
            9.81695e-05, 8.98463e-05, 8.13722e-05, 7.24503e-05};
        private static readonly double[] tableVapourViscosity = {9.81809e-06, 9.99945e-06, 1.01805e-05, 1.03615e-05,
            1.05432e-05, 1.07261e-05, 1.09110e-05, 1.10989e-05, 1.12908e-05, 1.14882e-05, 1.16928e-05, 1.19066e-05,
            1.21323e-05, 1.23729e-05, 1.26327e-05, 1.29167e-05, 1.32319e-05, 1.35874e-05, 1.39958e-05, 1.44753e-05,
            1.50531e-05, 1.57729e-05, 1.67111e-05, 1.80230e-05};
        private static readonly double[] tableSurfaceTension = {1.50343e-02, 1.42978e-02, 1.35687e-02, 1.28471e-02,
            1.21332e-02, 1.14275e-02, 1.07301e-02, 1.00414e-02, 9.36171e-03, 8.69152e-03, 8.03122e-03, 7.38131e-03,
            6.74234e-03, 6.11492e-03, 5.49978e-03, 4.89773e-03, 4.30975e-03, 3.73697e-03, 3.18079e-03, 2.64295e-03,
            2.12565e-03, 1.63184e-03, 1.16573e-03, 7.33782e-04};

        private double temperature;
        private double saturatedTemperature;

        /// <summary>
        /// T in K, P in Pa.
        /// </summary>
        public R134aProperty(double T, double P)
        {
            this.temperature = T;
            this.saturatedTemperature = Interpolate(lnTableP, tableT, Math.Log(P));
        }

        /// <summary>
        /// Linear interpolation of y at x over the ascending table xs; outside it the end interval
        /// is extended.
        /// </summary>
        private static double Interpolate(double[] xs, double[] ys, double x)
        {
            int i = 0;
            while (i < xs.Length - 2 && x > xs[i + 1])
                i++;
            return ys[i] + (ys[i + 1] - ys[i]) * (x - xs[i]) / (xs[i + 1] - xs[i]);
        }

        private double Saturated(double[] ys)
        {
            return Interpolate(tableT, ys, saturatedTemperature);
        }

        /// <summary>
        /// "liquid" below the saturation temperature at P, else "two-phase".
        /// </summary>
        public string State
        {
            get
            {
                return temperature < saturatedTemperature ? "liquid" : "two-phase";
            }
        }
        public double SaturatedTemperature
        {
            get
            {
                return saturatedTemperature;
            }
        }
        /// <summary>
        /// Saturation pressure at T, in Pa.
        /// </summary>
        public double SaturatedPressure
        {
            get
            {
                return Math.Exp(Interpolate(tableT, lnTableP, temperature));
            }
        }
        /// <summary>
        /// Saturated liquid at T in the liquid state, at the saturation temperature of P otherwise.
        /// </summary>
        public double LiquidDensity
        {
            get
            {
                return Interpolate(tableT, tableLiquidDensity, State == "liquid" ? temperature : saturatedTemperature);
            }
        }
        public double VapourDensity
        {
            get
            {
                return Saturated(tableVapourDensity);
            }
        }
        public double LiquidEnthalpy
        {
            get
            {
                return Interpolate(tableT, tableLiquidEnthalpy, State == "liquid" ? temperature : saturatedTemperature);
            }
        }
        public double VapourEnthalpy
        {
            get
            {
                return Saturated(tableVapourEnthalpy);
            }
        }
        public double LatentHeat
        {
            get
            {
                return Saturated(tableVapourEnthalpy) - Saturated(tableLiquidEnthalpy);
            }
        }
        public double SaturatedLiquidViscosity
        {
            get
            {
                return Saturated(tableLiquidViscosity);
            }
        }
        public double SaturatedVapourViscosity
        {
            get
            {
                return Saturated(tableVapourViscosity);
            }
        }
        public double SurfaceTension
        {
            get
            {
                return Saturated(tableSurfaceTension);
            }
        }
    }
}
