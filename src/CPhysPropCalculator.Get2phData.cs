/*
 * Fills a result array with saturated two-phase properties for the fluid on one side, querying
 * each property at the given temperature (converted from Celsius) and quality. A fluid name ending
 * in ".MIX" marks a mixture: the suffix is stripped and ComponentCount is set to 999 before any
 * property call. For mixtures, viscosity and conductivity are queried with phase string "TQ" and
 * quality 0 for liquid and 1 for vapor. Pure fluids query them with "Tliq" or "Tvap" and the
 * caller's quality. Every slot is written only when its query returns a numeric value, so a failed
 * query leaves the caller's earlier value in place.
 */
using System;



namespace CLApplib
{
    using static CAPPLIB_Decl;

    public partial class CPhysPropCalculator
    {

        /// <summary>
        /// dblResult must hold at least nine elements: 0 liquid density, 1 liquid viscosity, 2
        /// liquid conductivity, 3 liquid specific heat, 4 surface tension, 5 vapor density, 6 vapor
        /// viscosity, 7 vapor conductivity, 8 vapor specific heat. iSide indexes pintFluid to pick
        /// the fluid.
        /// </summary>
        public void Get2phData(double dblTemperature, double dblPressure, double dblQuality,
            short iSide, int[] iPhysCode, ref double[] dblResult)
        {
            bool isMixture = false;
            dynamic oProp;
            double Pressure = -1e35, Qual = -1e35, Temperature = -1e35;
            long iFluid;
            string FluidName;
            string UnitStr, PhaseStr;

            // check for Mixture
            iFluid = pintFluid[iSide];

            FluidName = PPD_GetFluidName(iFluid);
            // The suffix test is case-insensitive, so ".mix" also counts.
            if (FluidName.ToUpper().EndsWith(".MIX"))
            {
                isMixture = true;
                ComponentCount = 999;
                // Drops the four suffix characters, for example "ABC.MIX" becomes "ABC".
                FluidName = FluidName.Substring(0, FluidName.Length - ".MIX".Length);
            }
            else
            {
                // ComponentCount is a class member, so it keeps the value from the last call until
                // the next one resets it.
                ComponentCount = 1;
            }
            PhaseStr = "TQ";
            // Adds CelsiusToKelvinOffset to the Celsius input before any property call.
            Temperature = dblTemperature + CelsiusToKelvinOffset; // Degree C;
            Qual = dblQuality;
            UnitStr = psUnit;

            if (FluidName.ToUpper().EndsWith(".MIX")) isMixture = true;
            Pressure = dblPressure;

            // Get Sat-Liq+Vap Physical Properties
            if (isMixture)
            {

                // Liquid Viscosity
                oProp = Viscosity(FluidName, PhaseStr, UnitStr, Temperature, 0, -1e35);
                // A non-numeric result from the property call skips the write and keeps the slot's
                // prior value.
                if (CAPPUtil.IsNumeric(oProp))
                {
                    // Scaled by 1000, so a returned 0.0002 is stored as 0.2.
                    dblResult[1] = oProp * 1000;
                }
                // Vapor Viscosity
                oProp = Viscosity(FluidName, PhaseStr, UnitStr, Temperature, 1, -1e35);
                if (CAPPUtil.IsNumeric(oProp))
                {
                    dblResult[6] = oProp * 1000;
                }
                // Liquid Conductivity
                oProp = ThermalConductivity(FluidName, PhaseStr, UnitStr, Temperature, 0, -1e35);
                if (CAPPUtil.IsNumeric(oProp))
                {
                    dblResult[2] = oProp;
                }
                // Vapor Conductivity
                oProp = ThermalConductivity(FluidName, PhaseStr, UnitStr, Temperature, 1, -1e35);
                if (CAPPUtil.IsNumeric(oProp))
                {
                    dblResult[7] = oProp;
                }
            }
            else
            {

                // Liquid Viscosity
                oProp = Viscosity(FluidName, "Tliq", UnitStr, Temperature, Qual, -1e35);
                // Pure fluids use "Tliq" here rather than "TQ", passing the caller's quality
                // unchanged.
                if (CAPPUtil.IsNumeric(oProp))
                {
                    dblResult[1] = oProp * 1000;
                }
                // Vapor Viscosity
                oProp = Viscosity(FluidName, "Tvap", UnitStr, Temperature, Qual, -1e35);
                if (CAPPUtil.IsNumeric(oProp))
                {
                    dblResult[6] = oProp * 1000;
                }
                // Liquid Conductivity
                oProp = ThermalConductivity(FluidName, "Tliq", UnitStr, Temperature, Qual, -1e35);
                if (CAPPUtil.IsNumeric(oProp))
                {
                    dblResult[2] = oProp;
                }
                // Vapor Conductivity
                oProp = ThermalConductivity(FluidName, "Tvap", UnitStr, Temperature, Qual, -1e35);
                if (CAPPUtil.IsNumeric(oProp))
                {
                    dblResult[7] = oProp;
                }
            }

            // Liquid Density
            oProp = LiquidDensity(FluidName, PhaseStr, UnitStr, Temperature, Qual, -1e35);
            // From here on, mixtures and pure fluids query alike, with "TQ" and the caller's
            // quality.
            if (CAPPUtil.IsNumeric(oProp))
            {
                dblResult[0] = oProp;
            }
            // Liquid Specific Heat
            oProp = LiquidCp(FluidName, PhaseStr, UnitStr, Temperature, Qual, -1e35);
            if (CAPPUtil.IsNumeric(oProp))
            {
                dblResult[3] = oProp;
            }

            // Liquid Surface Tension
            oProp = SurfaceTension(FluidName, PhaseStr, UnitStr, Temperature, Qual, -1e35);
            if (CAPPUtil.IsNumeric(oProp))
            {
                // Divided by 1000, so a returned 8 is stored as 0.008.
                dblResult[4] = oProp / 1000;
            }

            // Vapor Density
            oProp = VaporDensity(FluidName, PhaseStr, UnitStr, Temperature, Qual, -1e35);
            if (CAPPUtil.IsNumeric(oProp))
            {
                dblResult[5] = oProp;
            }

            // Vapor Specific
            oProp = VaporCp(FluidName, PhaseStr, UnitStr, Temperature, Qual, -1e35);
            if (CAPPUtil.IsNumeric(oProp))
            {
                // Slot 8 is the last one written.
                dblResult[8] = oProp;
            }
        }
    }

}
