/*
 * Returns one physical property of a mixture from two inputs, with dblProp2 used as vapour
 * quality. It first gets three temperatures from Temperature, each at dblProp1: the bubble point
 * (quality 0), the dew point (quality 1) and the point at the given dblProp2. It then switches on
 * lngPhysQuantity. Liquid-side properties are evaluated at the bubble temperature with code
 * "TBUB", and vapour-side ones at the dew temperature with "TDEW". Any value that cannot be
 * computed stays at the -1e35 sentinel.
 */
using System;

namespace CLApplib
{
    public partial class CPhysPropCalculator
    {
        /// <summary>
        /// All three Temperature calls run before the quantity is checked, so every request pays
        /// for them.
        /// </summary>
        private double PPD_Mixture_PQ(long lngPhysQuantity, string sFluidName, string sinpCode, string sText, double dblProp1, double dblProp2)
        {
            // -1e35 marks "not computed"; each variable keeps it unless a call returns a numeric
            // result.
            double dblTboil = -1e35;
            double dblTDew = -1e35;
            double dblValue = -1e35;
            // obj always holds the most recent call's result, and the TEMPERATURE_PQ case in the
            // switch reads it as it stands.
            dynamic obj;
            double dblTTwoPhase = -1e35;

            /// <summary>Calculate properties such as:  body temperatures at quality = 0 and 1, to body pressures</summary>
            try
            {
                // Tboil
                obj = Temperature(sFluidName, sinpCode, sText, dblProp1, 0);
                // A non-numeric result, such as an error text, leaves the temperature at -1e35
                // instead of throwing on the cast.
                if (CAPPUtil.IsNumeric(obj))
                    dblTboil = (double)obj;  // liquid

                obj = Temperature(sFluidName, sinpCode, sText, dblProp1, 1);
                if (CAPPUtil.IsNumeric(obj))
                    dblTDew = (double)obj;  // vapor

                obj = Temperature(sFluidName, sinpCode, sText, dblProp1, dblProp2);
                if (CAPPUtil.IsNumeric(obj))
                    dblTTwoPhase = (double)obj;  // two phase

                if (lngPhysQuantity == (long)(nPropId.TEMPERATURE_PQ))
                {
                    // Rounding to 6 decimals treats near-zero qualities as saturated liquid, e.g.
                    // 0.0000004 rounds to 0 and returns the bubble temperature.
                    if (Math.Round(dblProp2, 6) == 0.0)
                    {
                        dblValue = dblTboil;  // liquid
                        // Saturation temperatures are returned shifted by CelsiusToKelvinOffset,
                        // and so is the triple-point temperature further down.
                        return dblValue - CelsiusToKelvinOffset;
                    }
                    else if (Math.Round(dblProp2 - 1, 6) == 0.0 || Math.Round((dblProp2 / -1e35) - 1, 6) == 0.0)
                    {
                        // This branch is reached when quality rounds to 1 (e.g. 0.9999996), or
                        // when dblProp2 equals the -1e35 sentinel, since -1e35 / -1e35 - 1 = 0.
                        dblValue = dblTDew;  // vapor
                        return dblValue - CelsiusToKelvinOffset;
                    }
                }

                // Temperature requests reach the switch only for qualities strictly between the
                // saturated ends.
                switch (lngPhysQuantity)
                {
                    case (long)(nPropId.TEMPERATURE_PQ):
                        // obj still holds the result of the dblProp2 call above, because no call
                        // sits in between, so this checks the two-phase temperature.
                        if (CAPPUtil.IsNumeric(obj))
                            dblValue = dblTTwoPhase - CelsiusToKelvinOffset;
                        break;
                    case (long)(nPropId.RHOLIQSAT_PQ):
                        // Liquid density is taken at the bubble temperature; if that temperature
                        // failed, -1e35 is passed on as the input.
                        obj = LiquidDensity(sFluidName, "TBUB", sText, dblTboil);
                        if (CAPPUtil.IsNumeric(obj))
                            dblValue = (double)obj;  // liquid
                        break;
                    case (long)(nPropId.RHOVAPSAT_PQ):
                        obj = VaporDensity(sFluidName, "TDEW", sText, dblTDew);
                        if (CAPPUtil.IsNumeric(obj))
                            dblValue = (double)obj;  // vapor
                        break;
                    case (long)(nPropId.LIQUIDTHERMCOND_PQ):
                        // The trailing 0 or 1 passed to these routines matches the
                        // saturated-liquid or saturated-vapour side being asked for.
                        obj = ThermalConductivity(sFluidName, "TBUB", sText, dblTboil, 0);
                        if (CAPPUtil.IsNumeric(obj))
                            dblValue = (double)obj;  // value in Watt/meter/Kelvin
                        break;
                    case (long)(nPropId.GASTHERMCOND_PQ):
                        obj = ThermalConductivity(sFluidName, "TDEW", sText, dblTDew, 1);
                        if (CAPPUtil.IsNumeric(obj))
                            dblValue = (double)obj;  // value in Watt/meter/Kelvin
                        break;
                    case (long)(nPropId.LIQUIDCP_PQ):
                        obj = LiquidCp(sFluidName, "TBUB", sText, dblTboil, 0);
                        if (CAPPUtil.IsNumeric(obj))
                            dblValue = (double)obj;  // liquid
                        break;
                    case (long)(nPropId.GASCP_PQ):
                        obj = VaporCp(sFluidName, "TDEW", sText, dblTDew, 1);
                        if (CAPPUtil.IsNumeric(obj))
                            dblValue = (double)obj;  // vapor
                        break;
                    case (long)(nPropId.LIQUIDVISCOSITY_PQ):
                        obj = Viscosity(sFluidName, "TBUB", sText, dblTboil, 0);
                        if (CAPPUtil.IsNumeric(obj))
                        {   // value is Pa*s 
                            dblValue = (double)obj;  // liquid
                            // Pa·s times 1000 gives mPa·s, which equals centipoise; e.g. 0.0002
                            // Pa·s becomes 0.2 cP.
                            dblValue = dblValue * 1000.0; /// CP - centipoise 
                        }
                        break;
                    case (long)(nPropId.GASVISCOSITY_PQ):
                        obj = Viscosity(sFluidName, "TDEW", sText, dblTDew, 1);
                        if (CAPPUtil.IsNumeric(obj))
                        {  // value is Pa*s 
                            dblValue = (double)obj;  // vapor
                            dblValue = dblValue * 1000.0; /// CP - centipoise 
                        }
                        break;
                    case (long)(nPropId.LIQUIDHEATOFVAP_PQ):
                        // Latent heat gets the caller's original code and inputs rather than a
                        // saturation temperature.
                        obj = LatentHeat(sFluidName, sinpCode, sText, dblProp1, dblProp2);
                        if (CAPPUtil.IsNumeric(obj))
                            dblValue = (double)obj;  // liquid
                        break;
                    case (long)(nPropId.LIQUIDSURFTENS_PQ):
                        // Surface tension uses the temperature at the given quality, with code
                        // "TQ" and quality 0.
                        obj = SurfaceTension(sFluidName, "TQ", sText, dblTTwoPhase, 0);
                        if (CAPPUtil.IsNumeric(obj))
                            dblValue = (double)obj;  // dimension for Surface Tension in Pa*m 
                        break;
                    case (long)(nPropId.LIQUIDENTHALPY_PQ):
                        // The caller's quality dblProp2 is passed along with the bubble
                        // temperature.
                        obj = LiquidEnthalpy(sFluidName, "TBUB", sText, dblTboil, dblProp2);
                        if (CAPPUtil.IsNumeric(obj))
                            dblValue = (double)obj;  // liquid
                        break;
                    case (long)(nPropId.GASENTHALPY_PQ):
                        obj = VaporEnthalpy(sFluidName, "TDEW", sText, dblTDew, dblProp2);
                        if (CAPPUtil.IsNumeric(obj))
                            dblValue = (double)obj;  // vapor
                        break;
                    case (long)(nPropId.LIQUIDENTROPY_PQ):
                        obj = LiquidEntropy(sFluidName, "TBUB", sText, dblTboil, dblProp2);
                        if (CAPPUtil.IsNumeric(obj))
                            dblValue = (double)obj;  // liquid
                        break;
                    case (long)(nPropId.GASENTROPY_PQ):
                        obj = VaporEntropy(sFluidName, "TDEW", sText, dblTDew, dblProp2);
                        if (CAPPUtil.IsNumeric(obj))
                            dblValue = (double)obj;  // vapor
                        break;

                    case (long)(nPropId.QUALITY_PT):
                        // Gives dew minus bubble temperature, e.g. 310 and 300 give 10. No offset
                        // is applied because the offsets cancel in a difference.
                        dblValue = dblTDew - dblTboil;
                        break;
                    case (long)(nPropId.TEMPERATURE_TRIPLE):
                        // The triple point is requested with only three arguments and the code
                        // "trip"; its result is shifted by the same offset as the saturation
                        // temperatures.
                        obj = Temperature(sFluidName, "trip", sText);
                        if (CAPPUtil.IsNumeric(obj))
                            dblValue = (double)obj - CelsiusToKelvinOffset;
                        break;
                    case (long)(nPropId.QUALITY_FIXED):
                        // Echoes the input quality unchanged.
                        dblValue = dblProp2;
                        break;
                    case (long)(nPropId.ENTHALPY_PQ):
                        // Enthalpy, density and entropy for the whole mixture use the caller's
                        // original inputs, not the saturation temperatures.
                        obj = Enthalpy(sFluidName, sinpCode, sText, dblProp1, dblProp2);
                        if (CAPPUtil.IsNumeric(obj))
                            dblValue = (double)obj;
                        break;
                    case (long)(nPropId.DENSITY_PQ):
                        obj = Density(sFluidName, sinpCode, sText, dblProp1, dblProp2);
                        if (CAPPUtil.IsNumeric(obj))
                            dblValue = (double)obj;
                        break;
                    case (long)(nPropId.ENTROPY_PQ):
                        obj = Entropy(sFluidName, sinpCode, sText, dblProp1, dblProp2);
                        if (CAPPUtil.IsNumeric(obj))
                            dblValue = (double)obj;
                        break;
                    case (long)(nPropId.SOUNDSPEED_PQ):
                        // Liquid sound speed is at the bubble point; SOUNDSPEEDV_PQ below gives
                        // the vapour value at the dew point.
                        obj = SpeedOfSound(sFluidName, "TBUB", sText, dblTboil, 0);
                        if (CAPPUtil.IsNumeric(obj))
                            dblValue = (double)obj;
                        break;
                    case (long)(nPropId.SOUNDSPEEDV_PQ):
                        obj = SpeedOfSound(sFluidName, "TDEW", sText, dblTDew, 1);
                        if (CAPPUtil.IsNumeric(obj))
                            dblValue = (double)obj;
                        break;
                    default:
                        // -999997 marks an unsupported quantity id, so callers can tell it apart
                        // from a failed calculation, which leaves -1e35.
                        dblValue = -999997.0;
                        break;
                };
                return dblValue;
            }
            catch
            {
                // Any exception returns dblValue as it stood when the exception was thrown,
                // usually still the -1e35 sentinel.
                return dblValue;
            }

        }
    }
}
