/*
 * Computes a pressure for a named fluid. CalcProp first prepares the inputs and the code, then the
 * code picks one CASRDecl routine that writes p. A status below 1 lets that value be
 * unit-converted and returned.
 */
using System;

namespace CLApplib
{
    public partial class CPhysPropCalculator
    {
        private dynamic Pressure(string FluidName, string InpCode, string Units = "", dynamic Prop1 = null, dynamic Prop2 = null, double Prop3 = -1e35)
        {
            double p = -1e35;
            dynamic fres = null;
            int i = -1;
            string rcode = InpCode;
            // CalcProp can rewrite rcode and both properties by reference, so dispatch uses the
            // returned rcode rather than InpCode.
            CalcProp(FluidName, InpCode, ref rcode, Units, ref Prop1, ref Prop2, Prop3);
            // Codes match case-insensitively, so "crit" selects p_crit.
            if (rcode.ToUpper() == "B_T")
            {
                i = CASRDecl.p_B_T(FluidName, Prop1, ref p);
            }
            else if (rcode.ToUpper() == "D_T")
                i = CASRDecl.p_D_T(FluidName, Prop1, ref p);
            else if (rcode.ToUpper() == "C_T")
                i = CASRDecl.p_C_T(FluidName, Prop1, ref p);
            else if (rcode.ToUpper() == "L_TV")
                i = CASRDecl.p_L_Tv(FluidName, Prop1, Prop2, ref p);
            else if (rcode.ToUpper() == "V_TV")
                i = CASRDecl.p_V_Tv(FluidName, Prop1, Prop2, ref p);
            else if (rcode.ToUpper() == "TX")
                i = CASRDecl.p_Tx(FluidName, Prop1, Prop2, ref p);
            else if (rcode.ToUpper() == "CRIT")
                i = CASRDecl.p_crit(FluidName, ref p);
            else if (rcode.ToUpper() == "MIN")
                i = CASRDecl.pmin(FluidName, ref p);
            else if (rcode.ToUpper() == "MAX")
                i = CASRDecl.pmax(FluidName, ref p);
            else
                i = 3;
            // A status of 1 or more, including 3 for an unrecognized code, leaves fres null, so
            // callers get null rather than the -1e35 sentinel.
            if (i < 1)
            {
                ierr = 0;
                fres = p;
                fres = ConvertUnits("-P", Units, FluidName, fres, 0);
            }
            return fres;
        }
    }
}
