/*
 * Computes a fluid's surface tension for a given input code and returns it in the requested units,
 * or an error text. The inputs first go through CalcProp, which may rewrite the code and the
 * properties. The resulting code then selects a CASRDecl call that fills x by ref and returns a
 * status r, where values below 1 mean success. "TX" blends the bubble and dew values by Prop2.
 * Only a status below 1 clears ierr and converts x from "-N" into Units.
 */
using System;

namespace CLApplib {
	public partial class CPhysPropCalculator {
		private object SurfaceTension(string FluidName, string InpCode, string Units = "", dynamic Prop1 = null, dynamic Prop2 = null, double Prop3 = -1E+35) {
			// Y=SurfaceTension(fluid.name$,"B_T",m.units$,fluid.Pr@@)
			// Y=SurfaceTension(fluid.name$,"D_T",m.units$,fluid.r@@)
			// Y=SurfaceTension(fluid.name$,"C_T",m.units$,fluid.Tc@@)
			// Y=SurfaceTension(fluid.name$,"V_TV",m.units$,fluid.T@@,fluid.v@@)
			// Y=SurfaceTension(fluid.name$,"V_TP",m.units$,fluid.T@@,fluid.P@@)
			// Y=SurfaceTension(fluid.name$,"L_TV",m.units$,fluid.T@@,fluid.v@@)
			// Y=SurfaceTension(fluid.name$,"L_TP",m.units$,fluid.T@@,fluid.P@@)
			double sigmaL, sigmaV, x, v;
			dynamic Y;
			int r;
			string sInpCode;

			// -1E+35 marks "no value" throughout, and r starts at -1.
			sigmaL = -1E+35;
			sigmaV = -1E+35;
			x = -1E+35;
			v = -1E+35;
			Y = null;
			r = -1;
			sInpCode = InpCode;
			// CalcProp may rewrite sInpCode, so dispatch uses the code it returns, not InpCode.
			CalcProp(FluidName, InpCode, ref sInpCode, Units, ref Prop1, ref Prop2, Prop3);
			if (sInpCode.ToUpper() == "B_T") {
				r = CASRDecl.surf_B_T(FluidName, Prop1, ref x);
			} else if (sInpCode.ToUpper() == "D_T") {
				r = CASRDecl.surf_D_T(FluidName, Prop1, ref x);
			} else if (sInpCode.ToUpper() == "C_T") {
				r = CASRDecl.surf_C_T(FluidName, Prop1, ref x);
			} else if (sInpCode.ToUpper() == "TX") {
				// Here a negative or non-numeric x is discarded even when the status is OK.
				if (CASRDecl.surf_B_T(FluidName, Prop1, ref x) < 1) {
					if (CAPPUtil.IsNumeric(x) && x >= 0) {
						sigmaL = x;
						// Reset the sentinel so a failed vapour call cannot reuse the liquid
						// value.
						x = -1E+35;
					}
				}
				if (CASRDecl.surf_D_T(FluidName, Prop1, ref x) < 1) {
					if (CAPPUtil.IsNumeric(x) && x >= 0) {
						sigmaV = x;
						x = -1E+35;
					}
				}
				if (sigmaL >= 0 && sigmaV >= 0) {
					// Rounding to 6 decimals treats nearly equal values as equal, so no blending
					// is done.
					if (Math.Round(sigmaL - sigmaV, 6) == 0.0) {
						x = sigmaL;
						r = 0;
					} else {
						// With sigmaL 0.02, sigmaV 0.01 and Prop2 0.25, the result is 0.02 +
						// (-0.01)(0.25) = 0.0175.
						x = sigmaL + (sigmaV - sigmaL) * Prop2;
						r = 0;
					}
				} else if (sigmaL >= 0) {
					// When only one side is valid, it is used without blending.
					x = sigmaL;
					r = 0;
				} else if (sigmaV >= 0) {
					x = sigmaV;
					r = 0;
				}
			} else if (sInpCode.ToUpper() == "V_TV") {
				r = CASRDecl.surf_V_Tv(FluidName, Prop1, Prop2, ref x);
			} else if (sInpCode.ToUpper() == "V_TP") {
				// The vapour volume found from T and P feeds surf_V_Tv.
				CASRDecl.v_V_Tp(FluidName, Prop1, Prop2, ref v);
				r = CASRDecl.surf_V_Tv(FluidName, Prop1, v, ref x);
			} else if (sInpCode.ToUpper() == "L_TV") {
				r = CASRDecl.surf_L_Tv(FluidName, Prop1, Prop2, ref x);
			} else if (sInpCode.ToUpper() == "L_TP") {
				if (CASRDecl.v_L_Tp(FluidName, Prop1, Prop2, ref v) < 1) {
					r = CASRDecl.surf_L_Tv(FluidName, Prop1, v, ref x);
				} else {
					// Fallback leaves r at -1, so its result is reported as OK.
					CASRDecl.surf_B_T(FluidName, Prop1, ref x);
				}
			} else {
				// Unrecognised codes set r to 3, which leads to the error branch.
				r = 3;
			}
			// Process results
			if (r < 1) { // all OK
				ierr = 0;
				Y = x;
				Y = ConvertUnits("-N", Units, FluidName, Y, 0);
			} else if (ierr > 0) // internal error
				Y = Trim2(herr);
			// When r is 1 or more and ierr is not positive, Y remains null.
			return Y;
		}
	}
}
