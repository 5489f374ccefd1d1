using System;
namespace CLApplib {
	public partial class CPhysPropCalculator {



//
// <summary>Returns a physical property with respect to an ainput code.</summary>
// <param name='FluidName'>Name of the fluid.</param>
// <param name='InpCode'>Primary input code, e.g., 'D_T'.</param>
// <param name='Units'>Units system. (, SI, kSI, Eng, or kEng)</param>
// <param name='Prop1'>First property, e.g., temperature.</param>
// <param name='Prop2'>Second property, e.g., pressure.</param>
// <param name='Prop3'>Third property in case of energy properties, e.g., entropy.</param>
//
		private object ExpCoeff (string FluidName, string InpCode, string Units = "", object Prop1 = null, object Prop2 = null, double Prop3 = -1E+35) {
			double prop = -1E+35;
			object ExpCoeff_result = null;
			double v = -1E+35;
			int iErr = -1;
			string InputCode_Primary = InpCode;
			// CalcProp must run first: it may replace InputCode_Primary and converts Prop1 and
			// Prop2 by ref before the dispatch uses them.
			CalcProp (FluidName, InpCode, ref InputCode_Primary, Units, ref Prop1, ref Prop2, Prop3);
			// ToUpper makes the code match regardless of case, so "d_t" picks the D_T routine.
			if (InputCode_Primary.ToUpper () == "B_T") {
				iErr = CASRDecl.ka_B_T (FluidName, (dynamic) Prop1, ref prop);
			} else if (InputCode_Primary.ToUpper () == "D_T") {
				iErr = CASRDecl.ka_D_T (FluidName, (dynamic) Prop1, ref prop);
			} else if (InputCode_Primary.ToUpper () == "C_T") {
				iErr = CASRDecl.ka_C_T (FluidName, (dynamic) Prop1, ref prop);
			} else if (InputCode_Primary.ToUpper () == "V_TV") {
				iErr = CASRDecl.ka_V_Tv (FluidName, (dynamic) Prop1, (dynamic) Prop2, ref prop);
			} else if (InputCode_Primary.ToUpper () == "V_TP") {
				// The value v_V_Tp returns through v becomes the second
				// argument of ka_V_Tv, so the TP input reuses the Tv routine.
				CASRDecl.v_V_Tp (FluidName, (dynamic) Prop1, (dynamic) Prop2, ref v);
				iErr = CASRDecl.ka_V_Tv (FluidName, (dynamic) Prop1, v, ref prop);
			} else if (InputCode_Primary.ToUpper () == "L_TV") {
				iErr = CASRDecl.ka_L_Tv (FluidName, (dynamic) Prop1, (dynamic) Prop2, ref prop);
			} else if (InputCode_Primary.ToUpper () == "L_TP") {
				// The ka_L_Tv route runs only when v_L_Tp returns a code below 1.
				if (CASRDecl.v_L_Tp (FluidName, (dynamic) Prop1, (dynamic) Prop2, ref v) < 1) {
					iErr = CASRDecl.ka_L_Tv (FluidName, (dynamic) Prop1, v, ref prop);
				} else {
					iErr = CASRDecl.ka_B_T (FluidName, (dynamic) Prop1, ref prop);
				}
			}
			// A result is returned only when iErr is below 1; otherwise null. An
			// unmatched input code leaves iErr at -1, so -1E+35 is returned.
			if (iErr < 1) {
				ierr = 0;
				ExpCoeff_result = prop;
			}
			return ExpCoeff_result;
		}
	}
}
