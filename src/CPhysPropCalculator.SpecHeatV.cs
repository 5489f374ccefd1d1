/*
 * Computes a fluid's specific heat value. CalcProp first normalizes the inputs, then the resulting
 * input code picks the matching CASRDecl routine, and the result is converted to the requested
 * units. For V_TP and L_TP it first derives v from the two properties and then calls the Tv
 * routine with it.
 */
using System;

namespace CLApplib
{
    public partial class CPhysPropCalculator
    {
        private object SpecHeatV(string FluidName, string InpCode, string Units = "", dynamic Prop1 = null, dynamic Prop2 = null, double Prop3 = -1E+35)
        {
            double cv = -1E+35;
            dynamic aOutValue = null;
            double v = -1E+35;
            int irc = -1;

            String aActInpCode = InpCode;
            // CalcProp receives the code and both properties by ref, so the dispatch below uses
            // its outputs rather than the raw InpCode.
            CalcProp(FluidName, InpCode, ref aActInpCode, Units, ref Prop1, ref Prop2, Prop3);
            // A code matching no branch leaves irc at -1 and cv at -1E+35, and that still passes
            // the check below.
            if (aActInpCode.ToUpper() == "B_T")
            {
                irc = CASRDecl.cv_B_T(FluidName, Prop1, ref cv);
            }
            else if (aActInpCode.ToUpper() == "D_T")
            {
                irc = CASRDecl.cv_D_T(FluidName, Prop1, ref cv);
            }
            else if (aActInpCode.ToUpper() == "C_T")
            {
                irc = CASRDecl.cv_C_T(FluidName, Prop1, ref cv);
            }
            else if (aActInpCode.ToUpper() == "V_TV")
            {
                irc = CASRDecl.cv_V_Tv(FluidName, Prop1, Prop2, ref cv);
            }
            else if (aActInpCode.ToUpper() == "V_TP")
            {
                CASRDecl.v_V_Tp(FluidName, Prop1, Prop2, ref v);
                irc = CASRDecl.cv_V_Tv(FluidName, Prop1, v, ref cv);
            }
            else if (aActInpCode.ToUpper() == "L_TV")
            {
                irc = CASRDecl.cv_L_Tv(FluidName, Prop1, Prop2, ref cv);
            }
            else if (aActInpCode.ToUpper() == "L_TP")
            {
                //  Default return for invalid input
                if (CASRDecl.v_L_Tp(FluidName, Prop1, Prop2, ref v) < 1)
                {
                    irc = CASRDecl.cv_L_Tv(FluidName, Prop1, v, ref cv);
                }
                else
                {
                    // If v_L_Tp returns 1 or more, cv comes from cv_B_T instead, and irc is forced
                    // to -1.
                    CASRDecl.cv_B_T(FluidName, Prop1, ref cv);
                    irc = -1;
                }
            }
            // Any other code leaves ierr untouched and returns null.
            if (irc < 1)
            {
                ierr = 0;
                aOutValue = cv;
                aOutValue = ConvertUnits("-S", Units, FluidName, aOutValue, 0);
            }
            return aOutValue;
        }
    }
}
