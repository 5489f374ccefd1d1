/*
 * Both methods turn a fluid's specific volume into density. Each first lets CalcProp normalize the
 * input code and the property arguments, then gets a volume from a CASRDecl routine, inverts it
 * and converts the result through ConvertUnits with the "-D" code. Density picks its routine from
 * the normalized code, while LiquidDensity calls v_B_T whatever the code. Both return null unless
 * the routine returns a code below 1, and on success they reset the shared ierr field to zero.
 */
using System;

namespace CLApplib
{
    public partial class CPhysPropCalculator
    {
        /// <summary>
        /// Calculates mass density. 
        /// </summary>
        dynamic Density(string FluidName, string InpCode, string Units = "", dynamic Prop1 = null, dynamic Prop2 = null,
                        double Prop3 = -1e35)
        {
            dynamic x = null;
            double v = -1e35;
            int iErr = -1;

            string sInpCode = InpCode;
            // CalcProp can rewrite sInpCode, Prop1 and Prop2 by reference, so the branches below
            // test the rewritten code, not InpCode.
            CalcProp(FluidName, InpCode, ref sInpCode, Units, ref Prop1, ref Prop2, Prop3);

            // An input code matching none of these branches gets a failure code, so x stays null.
            if (sInpCode.ToUpper() == "B_T")
            {
                iErr = CASRDecl.v_B_T(FluidName, Prop1, ref v);
            }
            else if (sInpCode.ToUpper() == "D_T")
            {
                iErr = CASRDecl.v_D_T(FluidName, Prop1, ref v);
            }
            else if (sInpCode.ToUpper() == "TX")
            {
                iErr = CASRDecl.v_Tx(FluidName, Prop1, Prop2, ref v);
            }
            else if (sInpCode.ToUpper() == "PX")
            {
                iErr = CASRDecl.v_px(FluidName, Prop1, Prop2, ref v);
            }
            else if (sInpCode.ToUpper() == "V_TP")
            {
                iErr = CASRDecl.v_V_Tp(FluidName, Prop1, Prop2, ref v);
            }
            else if (sInpCode.ToUpper() == "L_TP")
            {
                iErr = CASRDecl.v_L_Tp(FluidName, Prop1, Prop2, ref v);
                // If the L_TP routine returns a nonzero code, v_B_T is tried with Prop1 alone, and
                // the code from that second call decides the result.
                if (iErr != 0)
                {
                    iErr = CASRDecl.v_B_T(FluidName, Prop1, ref v);
                }
            }
            else if (sInpCode.ToUpper() == "CRIT") iErr = CASRDecl.v_crit(FluidName, ref v);
            else if (sInpCode.ToUpper() == "MIN") iErr = CASRDecl.vmin(FluidName, ref v);
            else if (sInpCode.ToUpper() == "MAX") iErr = CASRDecl.vmax(FluidName, ref v);
            else iErr = 3;

            // Any code below 1 counts as success, negative ones included; every branch overwrites
            // the starting -1.
            if (iErr < 1)
            {
                ierr = 0L;
                // Density is the reciprocal of specific volume: v = 0.001 gives 1000 before unit
                // conversion.
                x = 1.0 / v;
                x = ConvertUnits("-D", Units, FluidName, x, 0);
            }

            return x;
        }

        dynamic LiquidDensity(string FluidName, string InpCode, string Units = "", dynamic Prop1 = null, dynamic Prop2 = null, double Prop3 = -1e35)
        {
            dynamic x = null;
            double v = -1e35;
            int iErr = -1;

            string sInpCode = InpCode;
            CalcProp(FluidName, InpCode, ref sInpCode, Units, ref Prop1, ref Prop2, Prop3);

            // Neither the normalized code nor Prop2 is used here; only Prop1 reaches v_B_T.
            iErr = CASRDecl.v_B_T(FluidName, Prop1, ref v);
            if (iErr < 1)
            {
                ierr = 0L;
                x = 1.0 / v;
                x = ConvertUnits("-D", Units, FluidName, x, 0);
            }

            return x;
        }
    }


}
