/*
 * Computes a fluid's entropy. CalcProp first normalizes the input code and properties, then the
 * resulting code picks a CASRDecl entropy routine. Each routine writes its value through ref val
 * and returns a status, where a value below 1 means success. On success the value goes through
 * ConvertUnits with "-S" and is returned boxed; otherwise null is returned. The V_TP and L_TP
 * codes first find volume from temperature and pressure, then compute entropy from temperature and
 * that volume.
 */
using System;

namespace CLApplib
{
    public partial class CPhysPropCalculator
    {
        /// <summary>
        /// Prop1 and Prop2 go by ref to CalcProp, which may replace them before they are cast to
        /// dynamic for the CASRDecl calls.
        /// </summary>
        private object Entropy(string FluidName, string InpCode, string Units = "", object Prop1 = null, object Prop2 = null, double Prop3 = -1e+35)
        {
            double val = -1e+35;
            // v holds the intermediate volume for the V_TP and L_TP codes.
            double v = -1e+35;
            object objVal = null;
            // Starting at -1 means a branch that never assigns k counts as success.
            int k = -1;
            string sInpCode = InpCode;
            // CalcProp may rewrite sInpCode, so dispatch uses its value rather than InpCode;
            // matching ignores case.
            CalcProp(FluidName, InpCode, ref sInpCode, Units, ref Prop1, ref Prop2, Prop3);
            if (sInpCode.ToUpper() == "B_T")
                k = CASRDecl.s_B_T(FluidName, (dynamic)Prop1, ref val);
            else if (sInpCode.ToUpper() == "D_T")
                k = CASRDecl.s_D_T(FluidName, (dynamic)Prop1, ref val);
            else if (sInpCode.ToUpper() == "C_T")
                k = CASRDecl.s_C_T(FluidName, (dynamic)Prop1, ref val);
            else if (sInpCode.ToUpper() == "TX")
                k = CASRDecl.s_Tx(FluidName, (dynamic)Prop1, (dynamic)Prop2, ref val);
            else if (sInpCode.ToUpper() == "PX")
                k = CASRDecl.s_px(FluidName, (dynamic)Prop1, (dynamic)Prop2, ref val);
            else if (sInpCode.ToUpper() == "V_TV")
                k = CASRDecl.s_V_Tv(FluidName, (dynamic)Prop1, (dynamic)Prop2, ref val);
            else if (sInpCode.ToUpper() == "V_TP")
            {
                CASRDecl.v_V_Tp(FluidName, (dynamic)Prop1, (dynamic)Prop2, ref v);
                // The volume from v_V_Tp is used whatever its status, so only s_V_Tv's status
                // decides success.
                k = CASRDecl.s_V_Tv(FluidName, (dynamic)Prop1, v, ref val);
            }
            else if (sInpCode.ToUpper() == "L_TV")
                k = CASRDecl.s_L_Tv(FluidName, (dynamic)Prop1, (dynamic)Prop2, ref val);
            else if (sInpCode.ToUpper() == "L_TP")
                if (CASRDecl.v_L_Tp(FluidName, (dynamic)Prop1, (dynamic)Prop2, ref v) < 1)
                    k = CASRDecl.s_L_Tv(FluidName, (dynamic)Prop1, v, ref val);
                else
                    CASRDecl.s_B_T(FluidName, (dynamic)Prop1, ref val);
            else
                k = 3;
            // A code with no matching branch gets 3, so null is returned.
            if (k < 1)
            {
                // ierr is a class field, reset here only on success and left as it was on failure.
                ierr = 0;
                objVal = val;
                // The raw value is converted from the library's units to the requested Units.
                objVal = ConvertUnits("-S", Units, FluidName, (dynamic)objVal, 0);
            }
            return objVal;
        }
    }
}
