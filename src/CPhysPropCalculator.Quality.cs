using System;

namespace CLApplib
{
    public partial class CPhysPropCalculator
    {
        /// <summary>
        /// Returns quality as a fraction between saturated liquid and vapour; when the input code
        /// already holds "X", the matching property is passed back unchanged.
        /// </summary>
        object Quality(string FluidName, string InpCode, string Units="", dynamic Prop1=null, dynamic Prop2=null, double Prop3=-1e+35)
        { 
			//"Returns the quality of a fluid being calculated for , given two other properties."
			bool a;
			double h, i, k, p, q, s, t, v, x, @as, by, cp ;
			object cv;
			int @do=-1, @if=0;
			string @in, @is;
			a = false;
			h = -1e+35;
			i = -1e+35;
			k = -1e+35;
			p = -1e+35;
			q = -1e+35;
			s = -1e+35;
			t = -1e+35;
			v = -1e+35;
			x = -1e+35;
			@as = -1e+35;
			by = -1e+35;
			cp = -1e+35;
			@in = InpCode;
			@is = "";
			// CalcProp may rewrite the input code and reorder Prop1 and Prop2, so the checks below
			// read @in, not InpCode.
			CalcProp(FluidName, InpCode, ref @in, Units, ref Prop1, ref Prop2, Prop3);
			if (@in.IndexOf("X") == 0)
			{
				cv = Prop1;
				return cv;
			}
			else if (@in.IndexOf("X") == 1)
			{
				cv = Prop2;
				return cv;
			}
            else
            {
				CASRDecl.T_B_p(FluidName, Prop2, ref h);
				CASRDecl.T_D_p(FluidName, Prop2, ref i);
				// Prop1 is compared against the two saturation values taken at Prop2, rounded to
				// four places.
				if (Math.Round(Prop1 - i, 4) > 0)
				{
					@is = "V_TP";
				}
                else
                {
					if (System.Math.Round(Prop1 - h, 4) < 0)
					{
						@is = "L_TP";
					}
                    else
                    {
						if (!(Math.Abs(Math.Round(i - h, 4)) == 0))
						{
							a = false;
							CASRDecl.v_B_T(FluidName, h, ref @as);
							CASRDecl.v_D_T(FluidName, i, ref by);
							// The start guess is linear in Prop1, e.g. 0.25 when Prop1 lies a
							// quarter of the way from h to i.
							t = (Prop1 - h) / (i - h);
							// Gives up after 51 passes and returns the last guess.
							while (!(a || @if > 50))
							{
								CASRDecl.v_Tx(FluidName, Prop1, t, ref cp);

								v = t;
								t = (cp - @as) / (by - @as);
								if (!(Math.Round(t - v, 4) == 0))
								{
									t = v * (v / t);
									a = false;
									@if++;
								}
                                else
                                {
									a = true;
								}
							}
							cv = (object)t;
							return cv;
						}
					}
				}
				k = Enthalpy(FluidName, @is, "", Prop1, Prop2);
				p = Enthalpy(FluidName, "B_T", "", (object)h);
				q = Enthalpy(FluidName, "D_T", "", (object)i);
				s = q - p;
				// Lever rule on enthalpy: (k - p) / (q - p).
				t = (k - p) / s;
				cv = t;
				return cv;
			}

		}   //"Quality"
    }
}
