/*
 * Estimates how measurement errors in temperature and pressure carry into R134a property values.
 * The constructor builds three R134aProperty objects: one at the measured point, one stepped by dT
 * in temperature and one stepped by dP in pressure. Each derivative property is a forward
 * difference between a stepped object and the base one. Error properties multiply those
 * derivatives by the measurement errors, and uncertainty properties divide each error by the base
 * property value, so a read goes from Uncertainty to Error to Derivative. The state read from the
 * base object picks the formula in every property, and any property or state with no formula
 * returns -999.0.
 */
using System;

namespace OBMERA.QUANOVEX.FlowPattern.DataAnalysis
{
    /// <summary>
    /// All inputs are fixed in the constructor. The properties cache nothing and recompute from the
    /// three stored objects on each read.
    /// </summary>
    public class R134aPropertyUncertainty
    {
        /// <summary>
        /// Temperature step for the forward differences, in the constructor's temperature unit (K).
        /// </summary>
        private const double dT = 0.01;
        /// <summary>
        /// Pressure step for the forward differences, in the constructor's pressure unit (Pa).
        /// </summary>
        private const double dP = 100.0;
        private double Temperature;
        private double Pressure;
        /// <summary>
        /// Measurement errors, in the same units as T and P, since they multiply the temperature
        /// and pressure derivatives.
        /// </summary>
        private double E_T;
        private double E_P;
        /// <summary>
        /// Copied once from the base object. Each property switches on it with exact,
        /// case-sensitive string matches, so any value other than liquid or two-phase falls through
        /// to -999.0.
        /// </summary>
        private string state;
        /// <summary>
        /// Base point object. The two stepped objects below it are its forward-difference partners
        /// for temperature and pressure.
        /// </summary>
        R134aProperty R134a;
        R134aProperty R134a_dT;
        R134aProperty R134a_dP;

        #region Constructors
        /// <summary>
        /// Constructor for R134a Property Uncertainty
        /// </summary>
        /// <param name="T">Temperature (K)</param>
        /// <param name="P">Pressure (Pa)</param>
        /// <param name="Error_T">Error in Measured Temperature</param>
        /// <param name="Error_P">Error in Measured Pressure</param>
        public R134aPropertyUncertainty(double T, double P, double Error_T, double Error_P)
        {
            Temperature = T;
            Pressure = P;
            E_T = Error_T;
            E_P = Error_P;

            // These three objects are built for every state. In liquid they stay as built, with T
            // and P stepped independently of each other.
            R134a = new R134aProperty(T, P);
            R134a_dT = new R134aProperty(T + dT, P);
            R134a_dP = new R134aProperty(T, P + dP);

            // The state is decided once, from the base point only. The stepped objects' own states
            // are never checked.
            state = R134a.State;
            if (state == "two-phase")
            {
                // In two-phase flow, T and P are tied by the saturation curve, so each step moves
                // along it. The derivative is read from the off-curve R134a_dT built above, before
                // this line replaces it. For example, with dP/dT = 30000 Pa/K, the 0.01 K step also
                // raises P by 300 Pa.
                R134a_dT = new R134aProperty(T + dT, P + SaturatedPressure_TemperatureDerivative * dT);
                // Same move for pressure: the 100 Pa step also raises T by dTsat/dP times 100,
                // read from the off-curve R134a_dP before this line replaces it. For example, with
                // 3e-5 K/Pa, T rises by 0.003 K.
                R134a_dP = new R134aProperty(T + SaturatedTemperature_PressureDerivative * dP, P + dP);
            }
        }
        #endregion
        #region Propterty Derivatives

        /// <summary>
        /// Used by the constructor to step the pressure object along the saturation curve, and by
        /// SaturatedTemperature_Error.
        /// </summary>
        public double SaturatedTemperature_PressureDerivative
        {
            get
            {
                // -999.0 is kept for liquid and for any unmatched state. The liquid case exists
                // only to break out with it.
                double dT_dP=-999.0;
                switch (state)
                {
                    case "liquid":
                        break;
                    case "two-phase":
                        // Divides by dP = 100 Pa: a rise of 0.003 K gives 3e-5 K/Pa. After
                        // construction, R134a_dP is the on-curve object, so a later call reads
                        // that object, not the off-curve one the constructor used.
                        dT_dP = (R134a_dP.SaturatedTemperature - R134a.SaturatedTemperature) / dP;
                        break;
                }
                return dT_dP;
            }
        }

        public double SaturatedPressure_TemperatureDerivative
        {
            get
            {
                double dP_dT=-999.0;
                switch (state)
                {
                    case "liquid":
                        break;
                    case "two-phase":
                        // Divides by dT = 0.01 K, and the constructor uses the result to raise P
                        // in R134a_dT. After construction, R134a_dT has been rebuilt, so later
                        // calls take the difference against the on-curve object.
                        dP_dT = (R134a_dT.SaturatedPressure - R134a.SaturatedPressure) / dT;
                        break;
                }
                return dP_dT;
            }
        }

        /// <summary>
        /// Both states use the same formula, but the stepped object differs. In liquid only T
        /// moved. In two-phase R134a_dT also moved P along the saturation curve, so the result is
        /// the slope along that curve.
        /// </summary>
        public double LiquidDensity_TemperatureDerivative
        {
            get
            {
                double dRho_l_dT=-999.0;
                switch (state)
                {
                    case "liquid":
                        dRho_l_dT = (R134a_dT.LiquidDensity - R134a.LiquidDensity) / dT;
                        break;
                    case "two-phase":
                        dRho_l_dT = (R134a_dT.LiquidDensity - R134a.LiquidDensity) / dT;
                        break;
                }
                return dRho_l_dT;
            }
        }

        /// <summary>
        /// Per pascal: a density change of 0.0003 over the 100 Pa step gives 3e-6. In two-phase the
        /// step also shifts T along the saturation curve.
        /// </summary>
        public double LiquidDensity_PressureDerivative
        {
            get
            {
                double dRho_l_dP=-999.0;
                switch (state)
                {
                    case "liquid":
                        dRho_l_dP = (R134a_dP.LiquidDensity - R134a.LiquidDensity) / dP;
                        break;
                    case "two-phase":
                        dRho_l_dP = (R134a_dP.LiquidDensity - R134a.LiquidDensity) / dP;
                        break;
                }
                return dRho_l_dP;
            }
        }

        /// <summary>
        /// Vapour properties have a formula only in two-phase. Liquid and other states return
        /// -999.0.
        /// </summary>
        public double VapourDensity_TemperatureDerivative
        {
            get
            {
                double dRho_v_dT=-999.0;
                switch (state)
                {
                    case "liquid":
                        break;
                    case "two-phase":
                        dRho_v_dT = (R134a_dT.VapourDensity - R134a.VapourDensity) / dT;
                        break;
                }
                return dRho_v_dT;
            }
        }

        public double VapourDensity_PressureDerivative
        {
            get
            {
                double dRho_v_dP=-999.0;
                switch (state)
                {
                    case "liquid":
                        break;
                    case "two-phase":
                        dRho_v_dP = (R134a_dP.VapourDensity - R134a.VapourDensity) / dP;
                        break;
                }
                return dRho_v_dP;
            }
        }

        /// <summary>
        /// Liquid enthalpy, like liquid density, has a value in both states, with the same
        /// along-curve meaning in two-phase.
        /// </summary>
        public double LiquidEnthalpy_TemperatureDerivative
        {
            get
            {
                double dH_l_dT=-999.0;
                switch (state)
                {
                    case "liquid":
                        dH_l_dT = (R134a_dT.LiquidEnthalpy - R134a.LiquidEnthalpy) / dT;
                        break;
                    case "two-phase":
                        dH_l_dT = (R134a_dT.LiquidEnthalpy - R134a.LiquidEnthalpy) / dT;
                        break;
                }
                return dH_l_dT;
            }
        }

        public double LiquidEnthalpy_PressureDerivative
        {
            get
            {
                double dH_l_dP=-999.0;
                switch (state)
                {
                    case "liquid":
                        dH_l_dP = (R134a_dP.LiquidEnthalpy - R134a.LiquidEnthalpy) / dP;
                        break;
                    case "two-phase":
                        dH_l_dP = (R134a_dP.LiquidEnthalpy - R134a.LiquidEnthalpy) / dP;
                        break;
                }
                return dH_l_dP;
            }
        }

        public double VapourEnthalpy_TemperatureDerivative
        {
            get
            {
                double dH_v_dT=-999.0;
                switch (state)
                {
                    case "liquid":
                        break;
                    case "two-phase":
                        dH_v_dT = (R134a_dT.VapourEnthalpy - R134a.VapourEnthalpy) / dT;
                        break;
                }
                return dH_v_dT;
            }
        }

        public double VapourEnthalpy_PressureDerivative
        {
            get
            {
                double dH_v_dP=-999.0;
                switch (state)
                {
                    case "liquid":
                        break;
                    case "two-phase":
                        dH_v_dP = (R134a_dP.VapourEnthalpy - R134a.VapourEnthalpy) / dP;
                        break;
                }
                return dH_v_dP;
            }
        }

        public double LatentHeat_PressureDerivative
        {
            get
            {
                double dH_lv_dP=-999.0;
                switch (state)
                {
                    case "liquid":
                        break;
                    case "two-phase":
                        // Latent heat difference over the 100 Pa step, where the stepped object
                        // sits on the saturation curve.
                        dH_lv_dP = (R134a_dP.LatentHeat - R134a.LatentHeat) / dP;
                        break;
                }
                return dH_lv_dP;
            }
        }

        public double LatentHeat_TemperatureDerivative
        {
            get
            {
                double dH_lv_dT=-999.0;
                switch (state)
                {
                    case "liquid":
                        break;
                    case "two-phase":
                        dH_lv_dT = (R134a_dT.LatentHeat - R134a.LatentHeat) / dT;
                        break;
                }
                return dH_lv_dT;
            }
        }

        /// <summary>
        /// Viscosity and surface tension derivatives exist only in two-phase. They read the
        /// saturated-property values of the stepped and base objects.
        /// </summary>
        public double SaturatedLiquidViscosity_TemperatureDerivative
        {
            get
            {
                double dMu_l_dT=-999.0;
                switch (state)
                {
                    case "liquid":
                        break;
                    case "two-phase":
                        dMu_l_dT = (R134a_dT.SaturatedLiquidViscosity - R134a.SaturatedLiquidViscosity) / dT;
                        break;
                }
                return dMu_l_dT;
            }
        }

        public double SaturatedLiquidViscosity_PressureDerivative
        {
            get
            {
                double dMu_l_dP=-999.0;
                switch (state)
                {
                    case "liquid":
                        break;
                    case "two-phase":
                        dMu_l_dP = (R134a_dP.SaturatedLiquidViscosity - R134a.SaturatedLiquidViscosity) / dP;
                        break;
                }
                return dMu_l_dP;
            }
        }

        public double SaturatedVapourViscosity_TemperatureDerivative
        {
            get
            {
                double dMu_v_dT=-999.0;
                switch (state)
                {
                    case "liquid":
                        break;
                    case "two-phase":
                        dMu_v_dT = (R134a_dT.SaturatedVapourViscosity - R134a.SaturatedVapourViscosity) / dT;
                        break;
                }
                return dMu_v_dT;
            }
        }

        public double SaturatedVapourViscosity_PressureDerivative
        {
            get
            {
                double dMu_v_dP=-999.0;
                switch (state)
                {
                    case "liquid":
                        break;
                    case "two-phase":
                        dMu_v_dP = (R134a_dP.SaturatedVapourViscosity - R134a.SaturatedVapourViscosity) / dP;
                        break;
                }
                return dMu_v_dP;
            }
        }

        public double SurfaceTension_TemperatureDerivative
        {
            get
            {
                double dSigma_dT=-999.0;
                switch (state)
                {
                    case "liquid":
                        break;
                    case "two-phase":
                        dSigma_dT = (R134a_dT.SurfaceTension - R134a.SurfaceTension) / dT;
                        break;
                }
                return dSigma_dT;
            }
        }

        public double SurfaceTension_PressureDerivative
        {
            get
            {
                double dSigma_dP=-999.0;
                switch (state)
                {
                    case "liquid":
                        break;
                    case "two-phase":
                        dSigma_dP = (R134a_dP.SurfaceTension - R134a.SurfaceTension) / dP;
                        break;
                }
                return dSigma_dP;
            }
        }
        #endregion
        #region Propterty Errors

        public double SaturatedTemperature_Error
        {
            get
            {
                double SaturatedTemperature_Error = -999.0;
                switch (state)
                {
                    case "liquid":
                        break;
                    case "two-phase":
                        // Only the pressure error enters, since on the saturation curve T follows
                        // P. For example, 3e-5 K/Pa times an E_P of 2000 Pa gives 0.06 K.
                        SaturatedTemperature_Error = Math.Abs(SaturatedTemperature_PressureDerivative * E_P);
                        break;
                }
                return SaturatedTemperature_Error;
            }
        }

        public double SaturatedPressure_Error
        {
            get
            {
                double SaturatedPressure_Error = -999.0;
                switch (state)
                {
                    case "liquid":
                        break;
                    case "two-phase":
                        // Pressure is the measured input here, so its error is the measurement
                        // error itself, made positive.
                        SaturatedPressure_Error = Math.Abs(E_P);
                        break;
                }
                return SaturatedPressure_Error;
            }
        }

        public double LiquidDensity_Error
        {
            get
            {
                double LiquidDensity_Error = -999.0;
                switch (state)
                {
                    case "liquid":
                        // Liquid T and P vary independently, so both contributions add in
                        // quadrature: a pressure term of 0.3 and a temperature term of 0.4 give
                        // sqrt(0.09 + 0.16) = 0.5.
                        LiquidDensity_Error = Math.Sqrt(Math.Pow(LiquidDensity_PressureDerivative * E_P, 2) + Math.Pow(LiquidDensity_TemperatureDerivative * E_T, 2));
                        break;
                    case "two-phase":
                        // Two-phase uses only the pressure term and leaves E_T out. R134a_dP
                        // already stepped T along the curve, so the temperature change is inside
                        // this derivative.
                        LiquidDensity_Error = Math.Abs(LiquidDensity_PressureDerivative * E_P);
                        break;
                }
                return LiquidDensity_Error;
            }
        }

        public double VapourDensity_Error
        {
            get
            {
                double VapourDensity_Error = -999.0;
                switch (state)
                {
                    case "liquid":
                        break;
                    case "two-phase":
                        // Math.Abs keeps a negative slope from giving a negative error.
                        VapourDensity_Error = Math.Abs(VapourDensity_PressureDerivative * E_P);
                        break;
                }
                return VapourDensity_Error;
            }
        }

        public double LiquidEnthalpy_Error
        {
            get
            {
                double LiquidEnthalpy_Error = -999.0;
                switch (state)
                {
                    case "liquid":
                        // Same quadrature as liquid density, using the enthalpy derivatives.
                        LiquidEnthalpy_Error = Math.Sqrt(Math.Pow(LiquidEnthalpy_PressureDerivative * E_P, 2) + Math.Pow(LiquidEnthalpy_TemperatureDerivative * E_T, 2));
                        break;
                    case "two-phase":
                        LiquidEnthalpy_Error = Math.Abs(LiquidEnthalpy_PressureDerivative * E_P);
                        break;
                }
                return LiquidEnthalpy_Error;
            }
        }

        public double VapourEnthalpy_Error
        {
            get
            {
                double VapourEnthalpy_Error = -999.0;
                switch (state)
                {
                    case "liquid":
                        break;
                    case "two-phase":
                        VapourEnthalpy_Error = Math.Abs(VapourEnthalpy_PressureDerivative * E_P);
                        break;
                }
                return VapourEnthalpy_Error;
            }
        }

        public double LatentHeat_Error
        {
            get
            {
                double LatentHeat_Error = -999.0;
                switch (state)
                {
                    case "liquid":
                        break;
                    case "two-phase":
                        LatentHeat_Error = Math.Abs(LatentHeat_PressureDerivative * E_P);
                        break;
                }
                return LatentHeat_Error;
            }
        }

        public double SaturatedLiquidViscosity_Error
        {
            get
            {
                double SaturatedLiquidViscosity_Error = -999.0;
                switch (state)
                {
                    case "liquid":
                        break;
                    case "two-phase":
                        SaturatedLiquidViscosity_Error = Math.Abs(SaturatedLiquidViscosity_PressureDerivative * E_P);
                        break;
                }
                return SaturatedLiquidViscosity_Error;
            }
        }

        public double SaturatedVapourViscosity_Error
        {
            get
            {
                double SaturatedVapourViscosity_Error = -999.0;
                switch (state)
                {
                    case "liquid":
                        break;
                    case "two-phase":
                        SaturatedVapourViscosity_Error = Math.Abs(SaturatedVapourViscosity_PressureDerivative * E_P);
                        break;
                }
                return SaturatedVapourViscosity_Error;
            }
        }

        public double SurfaceTension_Error
        {
            get
            {
                double SurfaceTension_Error = -999.0;
                switch (state)
                {
                    case "liquid":
                        break;
                    case "two-phase":
                        // All two-phase errors here take the form of the absolute value of the
                        // derivative times E_P, apart from saturated pressure, which uses E_P
                        // alone.
                        SurfaceTension_Error = Math.Abs(SurfaceTension_PressureDerivative * E_P);
                        break;
                }
                return SurfaceTension_Error;
            }
        }

        #endregion
        #region Property Uncertainties

        public double SaturatedTemperature_Uncertainty
        {
            get
            {
                // Relative uncertainty: absolute error over the base value, with no units. For
                // example, 0.06 K over 300 K gives 2e-4.
                double SaturatedTemperature_Uncertainty = -999.0;
                switch (state)
                {
                    case "liquid":
                        break;
                    case "two-phase":
                        // Divides by the saturation temperature in K, an absolute scale.
                        SaturatedTemperature_Uncertainty = SaturatedTemperature_Error / R134a.SaturatedTemperature;
                        break;
                }
                return SaturatedTemperature_Uncertainty;
            }
        }

        public double SaturatedPressure_Uncertainty
        {
            get
            {
                double SaturatedPressure_Uncertainty = -999.0;
                switch (state)
                {
                    case "liquid":
                        break;
                    case "two-phase":
                        // For example, an E_P of 2000 Pa at a saturation pressure of 600000 Pa
                        // gives about 0.0033.
                        SaturatedPressure_Uncertainty = SaturatedPressure_Error / R134a.SaturatedPressure;
                        break;
                }
                return SaturatedPressure_Uncertainty;
            }
        }

        public double LiquidDensity_Uncertainty
        {
            get
            {
                double LiquidDensity_Uncertainty = -999.0;
                switch (state)
                {
                    case "liquid":
                        // Liquid and two-phase share this division, and only the error above
                        // differs between them. For example, 0.5 over 1200 gives about 4.2e-4.
                        LiquidDensity_Uncertainty = LiquidDensity_Error / R134a.LiquidDensity;
                        break;
                    case "two-phase":
                        LiquidDensity_Uncertainty = LiquidDensity_Error / R134a.LiquidDensity;
                        break;
                }
                return LiquidDensity_Uncertainty;
            }
        }

        public double VapourDensity_Uncertainty
        {
            get
            {
                double VapourDensity_Uncertainty = -999.0;
                switch (state)
                {
                    case "liquid":
                        break;
                    case "two-phase":
                        // Divides by the base vapour density. If that value were zero, the double
                        // division would give infinity or NaN rather than throw.
                        VapourDensity_Uncertainty = VapourDensity_Error / R134a.VapourDensity;
                        break;
                }
                return VapourDensity_Uncertainty;
            }
        }

        public double LiquidEnthalpy_Uncertainty
        {
            get
            {
                double LiquidEnthalpy_Uncertainty = -999.0;
                switch (state)
                {
                    case "liquid":
                        LiquidEnthalpy_Uncertainty = LiquidEnthalpy_Error / R134a.LiquidEnthalpy;
                        break;
                    case "two-phase":
                        LiquidEnthalpy_Uncertainty = LiquidEnthalpy_Error / R134a.LiquidEnthalpy;
                        break;
                }
                return LiquidEnthalpy_Uncertainty;
            }
        }

        public double VapourEnthalpy_Uncertainty
        {
            get
            {
                double VapourEnthalpy_Uncertainty = -999.0;
                switch (state)
                {
                    case "liquid":
                        break;
                    case "two-phase":
                        VapourEnthalpy_Uncertainty = VapourEnthalpy_Error / R134a.VapourEnthalpy;
                        break;
                }
                return VapourEnthalpy_Uncertainty;
            }
        }

        public double LatentHeat_Uncertainty
        {
            get
            {
                double LatentHeat_Uncertainty = -999.0;
                switch (state)
                {
                    case "liquid":
                        break;
                    case "two-phase":
                        // Latent heat is read from the base object at the measured point, not from
                        // a stepped one.
                        LatentHeat_Uncertainty = LatentHeat_Error / R134a.LatentHeat;
                        break;
                }
                return LatentHeat_Uncertainty;
            }
        }

        public double SaturatedLiquidViscosity_Uncertainty
        {
            get
            {
                double SaturatedLiquidViscosity_Uncertainty = -999.0;
                switch (state)
                {
                    case "liquid":
                        break;
                    case "two-phase":
                        SaturatedLiquidViscosity_Uncertainty = SaturatedLiquidViscosity_Error / R134a.SaturatedLiquidViscosity;
                        break;
                }
                return SaturatedLiquidViscosity_Uncertainty;
            }
        }

        public double SaturatedVapourViscosity_Uncertainty
        {
            get
            {
                double SaturatedVapourViscosity_Uncertainty = -999.0;
                switch (state)
                {
                    case "liquid":
                        break;
                    case "two-phase":
                        SaturatedVapourViscosity_Uncertainty = SaturatedVapourViscosity_Error / R134a.SaturatedVapourViscosity;
                        break;
                }
                return SaturatedVapourViscosity_Uncertainty;
            }
        }

        public double SurfaceTension_Uncertainty
        {
            get
            {
                double SurfaceTension_Uncertainty = -999.0;
                switch (state)
                {
                    case "liquid":
                        break;
                    case "two-phase":
                        // Like every uncertainty here with no liquid formula, this returns -999.0
                        // outside two-phase without calling the error property.
                        SurfaceTension_Uncertainty = SurfaceTension_Error / R134a.SurfaceTension;
                        break;
                }
                return SurfaceTension_Uncertainty;
            }
        }
        #endregion
    }
}
