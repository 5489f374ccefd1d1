namespace CLApplib
{
    /// <summary>
    /// Class that encapsulates the physical properties calculator.
    /// </summary>
    public partial class CPhysPropCalculator
    {
        /// <summary>
        /// Calculate a physical property of a fluid with the properties calculator.
        /// The primary properties dblProp1,dblProp2 are the two input values described by sText.
        /// </summary>
        /// <param name="lngPhysQuantity">The quantity code number.</param>
        /// <param name="sFluidName">Name of the Fluid</param>
        /// <param name="sinpCode">the property code for the inputs.  May be NULL.</param>
        /// <param name="sText">the 2 character code for the input parameters.  May be NULL.  
        ///                      Like 'TP' for "Temperature, Pressure"</param>
        /// <param name="dblProp1">the first input value.</param>
        /// <param name="dblProp2">the second input value.</param>
        /// <returns>double value</returns>
        private double GetPhysicalProperty(long lngPhysQuantity, string sFluidName, string sinpCode, string sText, double dblProp1, double dblProp2)
        {
            // oDummy carries each call's result through the dynamic binder, so a non-numeric
            // result is filtered by IsNumeric before it is assigned to a double.
            dynamic oDummy = null;
            // -1e+35 marks "no value"; any property whose call fails or returns a non-numeric
            // result comes back as this marker.
            double dblPressure = -1e+35;

            double dblTV = -1e+35;
            double dblTL = -1e+35;

            double dblValue = -1e+35;

            try
            {
                // This runs for every quantity code, so a failure here reaches the catch and
                // returns -1e+35 even for codes that never use dblPressure.
                oDummy = Pressure(sFluidName, sinpCode, sText, dblProp1, dblProp2, -1e+35);
                if (CAPPUtil.IsNumeric(oDummy))
                    dblPressure = oDummy;

                // Codes 16-18 and 21 are not handled and fall to the default marker.
                switch (lngPhysQuantity)
                {
                    case 0:
                        // Gives whatever Pressure returned for the inputs; stays -1e+35 if that
                        // result was not numeric.
                        dblValue = dblPressure;
                        break;
                    case 1:
                        // Treats dblProp1 as Kelvin and converts it to Celsius.
                        dblValue = dblProp1 - CelsiusToKelvinOffset;
                        break;
                    case 2: // Saturated liquid density
                        oDummy = LiquidDensity(sFluidName, sinpCode, sText, dblProp1, dblProp2, -1e+35);
                        if (CAPPUtil.IsNumeric(oDummy))
                            dblValue = oDummy;
                        break;
                    case 3:// Saturated vapor density
                        oDummy = VaporDensity(sFluidName, sinpCode, sText, dblProp1, dblProp2, -1e+35);
                        if (CAPPUtil.IsNumeric(oDummy))
                            dblValue = oDummy;
                        break;
                    case 4:// Saturated liquid thermal conductivity
                        // The fifth argument selects the phase: 0 for liquid, 1 for vapor.
                        // dblProp2 is not passed for these saturated-phase codes.
                        oDummy = ThermalConductivity(sFluidName, sinpCode, sText, dblProp1, 0, -1e+35);
                        if (CAPPUtil.IsNumeric(oDummy))
                            dblValue = oDummy;
                        break;
                    case 5:// Saturated vapor thermal conductivity
                        oDummy = ThermalConductivity(sFluidName, sinpCode, sText, dblProp1, 1, -1e+35);
                        if (CAPPUtil.IsNumeric(oDummy))
                            dblValue = oDummy;
                        break;
                    case 6:// Saturated liquid Specific heat
                        oDummy = LiquidCp(sFluidName, sinpCode, sText, dblProp1, 0, -1e+35);
                        if (CAPPUtil.IsNumeric(oDummy))
                            dblValue = oDummy;
                        break;
                    case 7:// Saturated vapor Specific heat
                        oDummy = VaporCp(sFluidName, sinpCode, sText, dblProp1, 1, -1e+35);
                        if (CAPPUtil.IsNumeric(oDummy))
                            dblValue = oDummy;
                        break;
                    case 8:// Saturated liquid Viscosity
                        // The result is scaled by 1000 for cases 8 and 9 only; for example 0.0002
                        // becomes 0.2.
                        oDummy = Viscosity(sFluidName, sinpCode, sText, dblProp1, 0, -1e+35);
                        if (CAPPUtil.IsNumeric(oDummy))
                            dblValue = oDummy * 1000;
                        break;
                    case 9:// Saturated vapor Viscosity
                        oDummy = Viscosity(sFluidName, sinpCode, sText, dblProp1, 1, -1e+35);
                        if (CAPPUtil.IsNumeric(oDummy))
                            dblValue = oDummy * 1000;
                        break;
                    case 10:// Enthalpy of vaporization
                        oDummy = LatentHeat(sFluidName, sinpCode, sText, dblProp1, dblProp2, -1e+35);
                        if (CAPPUtil.IsNumeric(oDummy))
                            dblValue = oDummy;
                        break;
                    case 11:// Surface tension
                        oDummy = SurfaceTension(sFluidName, sinpCode, sText, dblProp1, dblProp2, -1e+35);
                        if (CAPPUtil.IsNumeric(oDummy))
                            dblValue = oDummy;
                        break;
                    case 12:   // Saturated liquid enthalpy
                        oDummy = LiquidEnthalpy(sFluidName, sinpCode, sText, dblProp1, dblProp2, -1e+35);
                        if (CAPPUtil.IsNumeric(oDummy))
                            dblValue = oDummy;
                        break;
                    case 13:   // Saturated vapor enthalpy
                        oDummy = VaporEnthalpy(sFluidName, sinpCode, sText, dblProp1, dblProp2, -1e+35);
                        if (CAPPUtil.IsNumeric(oDummy))
                            dblValue = oDummy;
                        break;
                    case 14:// Saturated liquid entropy
                        oDummy = LiquidEntropy(sFluidName, sinpCode, sText, dblProp1, dblProp2, -1e+35);
                        if (CAPPUtil.IsNumeric(oDummy))
                            dblValue = oDummy;
                        break;
                    case 15:  // Saturated vapor entropy
                        oDummy = VaporEntropy(sFluidName, sinpCode, sText, dblProp1, dblProp2, -1e+35);
                        if (CAPPUtil.IsNumeric(oDummy))
                            dblValue = oDummy;
                        break;
                    case 19:
                        // If Pressure gave no number, dblPressure is still -1e+35 and is passed
                        // here as is.
                        oDummy = Temperature(sFluidName, "PVAP", sText, dblPressure, null, -1e+35);
                        if (CAPPUtil.IsNumeric(oDummy))
                            dblTV = oDummy;
                        oDummy = Temperature(sFluidName, "PLIQ", sText, dblPressure, null, -1e+35);
                        if (CAPPUtil.IsNumeric(oDummy))
                            dblTL = oDummy;
                        // The difference of the "PVAP" and "PLIQ" results; if either call gives no
                        // number, the result is the -1e+35 marker.
                        dblValue = (dblTV == -1e+35 || dblTL == -1e+35) ? -1e+35 : dblTV - dblTL;
                        break;
                    case 20: // Triple-point temperature in C
                        // No input values are passed; only the fluid name determines the result.
                        oDummy = Temperature(sFluidName, "trip", sText, null, null, -1e+35);
                        if (CAPPUtil.IsNumeric(oDummy))
                            dblValue = oDummy - CelsiusToKelvinOffset;
                        break;
                    case 22:
                        // Returns the second input value unchanged.
                        oDummy = dblProp2;
                        dblValue = (double)oDummy;
                        break;
                    case 23:    // Enthalpy
                        oDummy = Enthalpy(sFluidName, sinpCode, sText, dblProp1, dblProp2, -1e+35);
                        if (CAPPUtil.IsNumeric(oDummy))
                            dblValue = oDummy;
                        break;
                    case 24:    // Density
                        oDummy = Density(sFluidName, sinpCode, sText, dblProp1, dblProp2, -1e+35);
                        if (CAPPUtil.IsNumeric(oDummy))
                            dblValue = oDummy;
                        break;
                    case 25:    // Entropy
                        oDummy = Entropy(sFluidName, sinpCode, sText, dblProp1, dblProp2, -1e+35);
                        if (CAPPUtil.IsNumeric(oDummy))
                            dblValue = oDummy;
                        break;
                    case 26:  // Saturated liquid speed of sound
                        oDummy = SpeedOfSound(sFluidName, sinpCode, sText, dblProp1, 0, -1e+35);
                        if (CAPPUtil.IsNumeric(oDummy))
                            dblValue = oDummy;
                        break;
                    case 27:  // Saturated vapor speed of sound
                        oDummy = SpeedOfSound(sFluidName, sinpCode, sText, dblProp1, 1, -1e+35);
                        if (CAPPUtil.IsNumeric(oDummy))
                            dblValue = oDummy;
                        break;
                    default:
                        // -999997 marks an unknown quantity code, distinct from the -1e+35 failure
                        // marker.
                        dblValue = -999997d;
                        break;
                }
              
            }
            catch
            {
                // Any exception returns the value held at that point: the -1e+35 marker, or a
                // value already set before the throw.
                return dblValue;
            }
            return dblValue;
        }
    }
}
