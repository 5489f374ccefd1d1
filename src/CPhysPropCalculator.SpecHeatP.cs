using CASR_COOLPROP;
using System;

namespace CLApplib
{
    /***********************************************CLASS CPhysPropCalculator***********************************************************   
    ********************************************************************************************************************************/
    public partial class CPhysPropCalculator
    //Purpose: Class for calculating physical properties (using CoolProp)
    {
        /// <summary>
        /// Returns null when no branch sets RC below 1, including an unrecognised input code;
        /// callers must handle a null result.
        /// </summary>
        private dynamic SpecHeatP(string FluidName, string InpCode, string Units = "", dynamic Prop1 = null, dynamic Prop2 = null, double Prop3 = -1e+35) //Specific heat at constant pressure
        {
            double cp = -1e+35;
            double v = -1e+35;
            dynamic Val = null;
            int RC = -1;
            string InpCode2;

            InpCode2 = InpCode;

            // CalcProp may rewrite InpCode2, Prop1 and Prop2, so the branch choice and arguments
            // use their values after this call.
            CalcProp(FluidName, InpCode, ref InpCode2, Units, ref Prop1, ref Prop2, Prop3);

            if (InpCode2.ToUpper() == "B_T")
                {
                RC = CASRDecl.cp_B_T(FluidName, Prop1, ref cp);
            }

            else if (InpCode2.ToUpper() == "D_T")
            {
                RC = CASRDecl.cp_D_T(FluidName, Prop1, ref cp);
            }

            else if (InpCode2.ToUpper() == "C_T")
            {
                RC = CASRDecl.cp_C_T(FluidName, Prop1, ref cp);
            }

            else if (InpCode2.ToUpper() == "V_TV")
            {
                RC = CASRDecl.cp_V_Tv(FluidName, Prop1, Prop2, ref cp);
            }
            else if (InpCode2.ToUpper() == "V_TP")
            {
                // The vapour volume at T and p goes into v and is passed on; the return
                // code of this call is not checked.
                CASRDecl.v_V_Tp(FluidName, Prop1, Prop2, ref v);
                RC = CASRDecl.cp_V_Tv(FluidName, Prop1, v, ref cp);
            }

            else if (InpCode2.ToUpper() == "L_TV")
            {
                RC = CASRDecl.cp_L_Tv(FluidName, Prop1, Prop2, ref cp);
            }

            else if (InpCode2.ToUpper() == "L_TP")
            {
                // Only a return code below 1 counts as success; otherwise cp_B_T runs and RC stays
                // -1, so its value is converted.
                if (CASRDecl.v_L_Tp(FluidName, Prop1, Prop2, ref v) < 1)
                {
                    RC = CASRDecl.cp_L_Tv(FluidName, Prop1, v, ref cp);
                }
                else
                {
                    CASRDecl.cp_B_T(FluidName, Prop1, ref cp);
                }
            }
            else
            {
                RC = 3;
            }
            // RC starts at -1, so a branch that does not assign it still passes this test; an
            // unmatched code gets 3 and fails it.
            if (RC < 1)
            {
                ierr = 0;
                Val = ConvertUnits("-S", Units, FluidName, cp, 0);
            }
            return Val;
        }
    }
}
