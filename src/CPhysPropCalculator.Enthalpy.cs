namespace CLApplib {
    using System;
    using static System.Math;

    public partial class CPhysPropCalculator {
        //  ( * ***************** ENTHALPY **************************** * ) 
        dynamic Enthalpy(String FluidName, String InpCode, String Units = "", dynamic Prop1 = null, dynamic Prop2 = null, double Prop3 = -1.000000E35) {
	        double enth = -1.000000E35;
            dynamic h = null;
	        double v = -1.000000E35;
	        int z = -1;
            String ucInpCode = InpCode;
            
            // CalcProp may rewrite the code and both properties through their refs, so the
            // branches below test ucInpCode, not InpCode.
            CalcProp(FluidName, InpCode, ref ucInpCode, Units, ref Prop1, ref Prop2, Prop3);

            // Codes are compared in upper case, so "tx" and "TX" choose the same routine.
            if(ucInpCode.ToUpper() == "B_T")  
            {  
                z = CASRDecl.h_B_T(FluidName, Prop1, ref enth);
            }  
            else if(ucInpCode.ToUpper() == "D_T")  
            {  
                z = CASRDecl.h_D_T(FluidName, Prop1, ref enth);
            }  
            else if(ucInpCode.ToUpper() == "C_T")  
            {  
                z = CASRDecl.h_C_T(FluidName, Prop1, ref enth);
            }  
            else if(ucInpCode.ToUpper() == "TX")  
            {  
                z = CASRDecl.h_Tx(FluidName, Prop1, Prop2, ref enth);
            }  
            else if(ucInpCode.ToUpper() == "PX")  
            {  
                z = CASRDecl.h_px(FluidName, Prop1, Prop2, ref enth);
            }  
            else if(ucInpCode.ToUpper() == "V_TV")  
            {  
                z = CASRDecl.h_V_Tv(FluidName, Prop1, Prop2, ref enth);
            }  
            else if(ucInpCode.ToUpper() == "V_TP")  
            {  
                // Temperature and pressure are first turned into a vapour volume in v, because the
                // enthalpy routine takes temperature and volume.
                CASRDecl.v_V_Tp(FluidName, Prop1, Prop2, ref v);
                z = CASRDecl.h_V_Tv(FluidName, Prop1, v, ref enth);
            }  
            else  
	        {  
                if(ucInpCode.ToUpper() == "L_TV")  
		        {  
                    z = CASRDecl.h_L_Tv(FluidName, Prop1, Prop2, ref enth);
                }  
                else if(ucInpCode.ToUpper() == "L_TP")  
		        {  
                    // A result below 1 means success, so only then is the liquid volume in v used
                    // as the second input.
                    if(CASRDecl.v_L_Tp(FluidName, Prop1, Prop2, ref v) < 1)
			        {  
                        z = CASRDecl.h_L_Tv(FluidName, Prop1, v, ref enth);
                    }  
				    else
                    {
                        // When the liquid volume lookup fails, the bubble-point enthalpy is
                        // returned, if its own lookup succeeds.
                        z = CASRDecl.h_B_T(FluidName, Prop1, ref enth);
                    }  
                }  
            }  
            
            // Below 1 counts as success. h is left null otherwise, so callers get nothing back.
            if(z < 1)
	        {  
                ierr = 0;
                h = enth;
                h = ConvertUnits("-H", Units, FluidName, h, 0);
            }  
	        return h;
        }  
    }  
}  
