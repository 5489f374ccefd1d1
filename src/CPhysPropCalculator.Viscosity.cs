/*
 * Computes a fluid's viscosity from an input code and up to three property values. CalcProp first
 * normalizes the code and inputs, then the matching routine is called, and a successful value is
 * passed through ConvertUnits into the requested units.
 */
using System;

namespace CLApplib
{
    public partial class CPhysPropCalculator
    {
        // *****************************************************************************
        // *****************************************************************************
        private dynamic Viscosity(string FluidName, string InpCode,
                                  string Units = "", dynamic Prop1 = null, dynamic Prop2 = null,
                                  double Prop3 = -1e35)
        {
            double visc = -1e35;
            dynamic result = null;
            double v = -1e35;
            int retcode = -1;

            // Copied so that CalcProp can rewrite the code through ref without changing InpCode.
            string tInpCode = InpCode;
            // CalcProp can replace tInpCode, Prop1 and Prop2 by ref, and the branches below use
            // the replaced values.
            CalcProp(FluidName, InpCode,
                ref tInpCode,
                Units, ref Prop1, ref Prop2, Prop3);

            // ToUpper makes the match case-insensitive, so "v_tp" selects the same branch as
            // "V_TP".
            if (tInpCode.ToUpper() == "B_T")
            {
                retcode = CASRDecl.visc_B_T(FluidName, Prop1, ref visc);
            }
            else if (tInpCode.ToUpper() == "D_T")
            {
                retcode = CASRDecl.visc_D_T(FluidName, Prop1, ref visc);
            }
            else if (tInpCode.ToUpper() == "C_T")
            {
                retcode = CASRDecl.visc_C_T(FluidName, Prop1, ref visc);
            }
            else if (tInpCode.ToUpper() == "V_TV")
            {
                retcode = CASRDecl.visc_V_Tv(FluidName, Prop1, Prop2, ref visc);
            }
            else if (tInpCode.ToUpper() == "V_TP")
            {
                // Volume is first derived from temperature and pressure, and then used with the
                // temperature-and-volume routine.
                CASRDecl.v_V_Tp(FluidName, Prop1, Prop2, ref v);
                retcode = CASRDecl.visc_V_Tv(FluidName, Prop1, v, ref visc);
            }
            else if (tInpCode.ToUpper() == "L_TV")
            {
                retcode = CASRDecl.visc_L_Tv(FluidName, Prop1, Prop2, ref visc);
            }
            else if (tInpCode.ToUpper() == "L_TP")
            {
                if (CASRDecl.v_L_Tp(FluidName, Prop1, Prop2, ref v) < 1)
                {
                    retcode = CASRDecl.visc_L_Tv(FluidName, Prop1, v, ref visc);
                }
                else
                {
                    // If the liquid volume lookup returns 1 or more, viscosity comes from the B_T
                    // routine at the same temperature.
                    CASRDecl.visc_B_T(FluidName, Prop1, ref visc);
                }
            }
            else
            {
                retcode = 3;
            }

            // Codes below 1 count as success; an unmatched input code gets 3 and returns null.
            if (retcode < 1)
            {
                // ierr is reset only on success.
                ierr = 0;
                result = visc;
                result = ConvertUnits("-U", Units, FluidName, result, 0);
            }

            // Stays null when the routine reports failure.
            return result;
        }

        // *****************************************************************************
        // *****************************************************************************
    }
}
