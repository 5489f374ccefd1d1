using System;


namespace CLApplib
{
    public partial class CPhysPropCalculator
    {
        private dynamic ThermalConductivity(string FluidName, string InpCode, string Units = "",
            dynamic Prop1 = null, dynamic Prop2 = null, double Prop3 = -(1e+35))
        {
            // -----------------------------------------------------
            // Function ThermalConductivity returns the fluid thermal conductivity in specified Units.
            // OUTPUT Thermal conductivity, in specified Units, as the function result.
            // -------------------------------------------------

            double cond;
            double v;
            dynamic K;
            int iErr;
            string cod;

            // -1e+35 is the same unset marker used as the Prop3 default.
            cond = -(1e+35);
            v = -(1e+35);
            K = null;
            iErr = -1;
            cod = InpCode;


            // CalcProp may rewrite cod, Prop1 and Prop2 by reference, so the branches below use
            // the adjusted code and inputs, not InpCode.
            CalcProp(FluidName, InpCode, ref cod, Units, ref Prop1, ref Prop2, Prop3);
            if (cod.ToUpper() == "B_T")
            {

                iErr = CASRDecl.cond_B_T(FluidName, Prop1, ref cond);

            }
            else if (cod.ToUpper() == "D_T")
            {
                iErr = CASRDecl.cond_D_T(FluidName, Prop1, ref cond);
            }
            else if (cod.ToUpper() == "C_T")
            {
                iErr = CASRDecl.cond_C_T(FluidName, Prop1, ref cond);
            }
            else if (cod.ToUpper() == "V_TV")
            {
                iErr = CASRDecl.cond_V_Tv(FluidName, Prop1, Prop2, ref cond);
            }
            else if (cod.ToUpper() == "V_TP")
            {

                CASRDecl.v_V_Tp(FluidName, Prop1, Prop2, ref v);
                // v holds the specific volume found from temperature and pressure, letting the T-v
                // correlation serve a T-p request.
                iErr = CASRDecl.cond_V_Tv(FluidName, Prop1, v, ref cond);
            }
            else if (cod.ToUpper() == "L_TV")
            {
                iErr = CASRDecl.cond_L_Tv(FluidName, Prop1, Prop2, ref cond);
            }
            else if (cod.ToUpper() == "L_TP")
            {
                if (CASRDecl.v_L_Tp(FluidName, Prop1, Prop2, ref v) < 1)
                {
                    iErr = CASRDecl.cond_L_Tv(FluidName, Prop1, v, ref cond);
                }
                else
                {

                    // When the volume lookup does not return below 1, the value falls back to the
                    // B_T correlation at the same temperature, and its code decides whether this
                    // result is converted and returned.
                    iErr = CASRDecl.cond_B_T(FluidName, Prop1, ref cond);
                }
            }
            else
            {
                // An unrecognised code takes the failure path, as in Pressure and Temperature.
                iErr = 3;
            }

            // Only an iErr below 1 produces a result; otherwise K stays null and null is
            // returned.
            if (iErr < 1)
            {
                ierr = 0;
                K = cond;
                K = ConvertUnits("-K", Units, FluidName, K, 0);
            }

            return K;
        }
    }
}
