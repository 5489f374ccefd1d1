/*
 * Computes a fluid temperature: normalizes the inputs via CalcProp, dispatches on the input code
 * to a matching CASRDecl routine, and converts the result into the requested units.
 */
namespace CLApplib
{
public partial class CPhysPropCalculator
{
#region TD functions
	private dynamic Temperature(string FluidName, string InpCode, string Units = "", dynamic Prop1 = null, dynamic Prop2 = null, double Prop3 = -1e+35)
	{
		double T = -1e+35;
		string PC = null;
		int Ret = -1;
		string InpCode0 = InpCode;
		// CalcProp may rewrite the input code and both properties through ref, so the dispatch
		// below uses InpCode0, not InpCode.
		CalcProp(FluidName, InpCode, ref InpCode0, Units, ref Prop1, ref Prop2, Prop3);
		PC = InpCode0.ToUpper();

        if (PC == "B_P" )
		{
			Ret = CASRDecl.T_B_p(FluidName, Prop1, ref T);
		}
		else if (PC == "D_P")
		{
			Ret = CASRDecl.T_D_p(FluidName, Prop1, ref T);
		}
		else if (PC == "C_P")
		{
			Ret = CASRDecl.T_C_p(FluidName, Prop1, ref T);
		}
		else if (PC == "PX")
		{
			Ret = CASRDecl.T_px(FluidName, Prop1, Prop2, ref T);
		}
		else if (PC == "V_PV")
		{
			Ret = CASRDecl.T_V_pv(FluidName, Prop1, Prop2, ref T);
		}
		else if (PC == "L_PV")
		{
			Ret = CASRDecl.T_L_pv(FluidName, Prop1, Prop2, ref T);
		}
		else if (PC == "CRIT")
		{
			Ret = CASRDecl.T_crit(FluidName, ref T);
		}
		else if (PC == "MIN")
		{
			Ret = CASRDecl.Tmin(FluidName, ref T);
		}
		else if (PC == "MAX")
		{
			Ret = CASRDecl.Tmax(FluidName, ref T);
		}
		else
		{
			// Unrecognized codes get a positive return, so they fall through to null.
			Ret = 3;
		}

		// Only a return below 1 counts as success; ierr is reset to 0 only on this path.
		if (Ret < 1)
		{
			ierr = 0;
			dynamic Result = T;
			return ConvertUnits("-T", Units, FluidName, Result, 0);   
		}
		// On failure T keeps its -1e+35 sentinel but is discarded in favor of null.
		return null;
	}
#endregion
}
}
