using System;
using System.Dynamic;
using System.Diagnostics;

#pragma warning disable CS0219
#pragma warning disable CS0414
#pragma warning disable CS0162
#pragma warning disable CS0164
#pragma warning disable CS8321

namespace CLApplib {
	public partial class CPhysPropCalculator {
		/// <summary>
		/// Returns surface tension converted to Units, or the trimmed error text when the
		/// calculation fails; stays null if no branch set r below 1 and ierr is not positive.
		/// </summary>
		private object SurfaceTension(string FluidName, string InpCode, string Units = "", dynamic Prop1 = null, dynamic Prop2 = null, double Prop3 = -1E+35) {
			// Y=SurfaceTension(fluid.name$,"B_T",m.units$,fluid.Pr@@)
			// Y=SurfaceTension(fluid.name$,"D_T",m.units$,fluid.r@@)
			// Y=SurfaceTension(fluid.name$,"C_T",m.units$,fluid.Tc@@)
			// Y=SurfaceTension(fluid.name$,"V_TV",m.units$,fluid.T@@,fluid.v@@)
			// Y=SurfaceTension(fluid.name$,"V_TP",m.units$,fluid.T@@,fluid.P@@)
			// Y=SurfaceTension(fluid.name$,"L_TV",m.units$,fluid.T@@,fluid.v@@)
			// Y=SurfaceTension(fluid.name$,"L_TP",m.units$,fluid.T@@,fluid.P@@)
			double v_Tx, l_Tx, x, z;
			dynamic Y;
			int r;
			string psFluid2;

			v_Tx = -1E+35;
			l_Tx = -1E+35;
			x = -1E+35;
			z = -1E+35;
			Y = null;
			r = -1;
			psFluid2 = InpCode;
			// CalcProp may rewrite psFluid2, so dispatch uses the code it returns, not InpCode.
			CalcProp(FluidName, InpCode, ref psFluid2, Units, ref Prop1, ref Prop2, Prop3);
			if (psFluid2.ToUpper() == "B_T") {
				r = CASRDecl.surf_B_T(FluidName, Prop1, ref x);
			} else if (psFluid2.ToUpper() == "D_T") {
				r = CASRDecl.surf_D_T(FluidName, Prop1, ref x);
			} else if (psFluid2.ToUpper() == "C_T") {
				r = CASRDecl.surf_C_T(FluidName, Prop1, ref x);
			} else if (psFluid2.ToUpper() == "TX") {
				if (CASRDecl.surf_B_T(FluidName, Prop1, ref x) < 1) {
					if (CAPPUtil.IsNumeric(x) && x >= 0) {
						v_Tx = x;
						// Reset the sentinel so a failed liquid call cannot reuse the vapour
						// value.
						x = -1E+35;
					}
				}
				if (CASRDecl.surf_D_T(FluidName, Prop1, ref x) < 1) {
					if (CAPPUtil.IsNumeric(x) && x >= 0) {
						l_Tx = x;
						x = -1E+35;
					}
				}
				if (v_Tx >= 0 && l_Tx >= 0) {
					// Values equal to six decimals skip interpolation.
					if (Math.Round(v_Tx - l_Tx, 6) == 0.0) {
						x = v_Tx;
						r = 0;
					} else {
						// Prop2 is the quality: 0 gives the liquid value, 1 the vapour value, e.g.
						// 10 and 20 at 0.25 give 17.5.
						x = v_Tx + (l_Tx - v_Tx) * Prop2;
						r = 0;
					}
				} else if (v_Tx >= 0) {
					x = v_Tx;
					r = 0;
				} else if (l_Tx >= 0) {
					x = l_Tx;
					r = 0;
				}
			} else if (psFluid2.ToUpper() == "V_TV") {
				r = CASRDecl.surf_V_Tv(FluidName, Prop1, Prop2, ref x);
			} else if (psFluid2.ToUpper() == "V_TP") {
				CASRDecl.v_V_Tp(FluidName, Prop1, Prop2, ref z);
				// The return code of the volume lookup is ignored here, unlike the L_TP branch.
				r = CASRDecl.surf_V_Tv(FluidName, Prop1, z, ref x);
			} else if (psFluid2.ToUpper() == "L_TV") {
				r = CASRDecl.surf_L_Tv(FluidName, Prop1, Prop2, ref x);
			} else if (psFluid2.ToUpper() == "L_TP") {
				if (CASRDecl.v_L_Tp(FluidName, Prop1, Prop2, ref z) < 1) {
					r = CASRDecl.surf_L_Tv(FluidName, Prop1, z, ref x);
				} else {
					// Fallback leaves r at -1, so the result is not reported as OK.
					CASRDecl.surf_B_T(FluidName, Prop1, ref x);
				}
			} else {
				r = 3;
			}
			// Process results
			if (r < 1) { // all OK
				ierr = 0;
				Y = x;
				Y = ConvertUnits("-N", Units, FluidName, Y, 0);
			} else if (ierr > 0) // internal error
				Y = Trim2(herr);
			return Y;
		}
	}
}
