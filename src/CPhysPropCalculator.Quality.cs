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
			bool blnConverged;
			double dblTBub, dblTDew, dblH, dblHL, dblHV, dblLatent, dblQ, dblQPrev, dblVL, dblVV, dblV ;
			object oQuality;
			int iIter=0;
			string sInpCode, sPhaseCode;
			blnConverged = false;
			dblTBub = -1e+35;
			dblTDew = -1e+35;
			dblH = -1e+35;
			dblHL = -1e+35;
			dblHV = -1e+35;
			dblLatent = -1e+35;
			dblQ = -1e+35;
			dblQPrev = -1e+35;
			dblVL = -1e+35;
			dblVV = -1e+35;
			dblV = -1e+35;
			sInpCode = InpCode;
			sPhaseCode = "";
			// CalcProp may rewrite the input code and reorder Prop1 and Prop2, so the checks below
			// read sInpCode, not InpCode.
			CalcProp(FluidName, InpCode, ref sInpCode, Units, ref Prop1, ref Prop2, Prop3);
			if (sInpCode.IndexOf("X") == 0)
			{
				oQuality = Prop1;
				return oQuality;
			}
			else if (sInpCode.IndexOf("X") == 1)
			{
				oQuality = Prop2;
				return oQuality;
			}
            else
            {
				CASRDecl.T_B_p(FluidName, Prop2, ref dblTBub);
				CASRDecl.T_D_p(FluidName, Prop2, ref dblTDew);
				// Prop1 is compared against the two saturation values taken at Prop2, rounded to
				// four places.
				if (Math.Round(Prop1 - dblTDew, 4) > 0)
				{
					sPhaseCode = "V_TP";
				}
                else
                {
					if (System.Math.Round(Prop1 - dblTBub, 4) < 0)
					{
						sPhaseCode = "L_TP";
					}
                    else
                    {
						if (!(Math.Abs(Math.Round(dblTDew - dblTBub, 4)) == 0))
						{
							blnConverged = false;
							CASRDecl.v_B_T(FluidName, dblTBub, ref dblVL);
							CASRDecl.v_D_T(FluidName, dblTDew, ref dblVV);
							// The start guess is linear in Prop1, e.g. 0.25 when Prop1 lies a
							// quarter of the way from dblTBub to dblTDew.
							dblQ = (Prop1 - dblTBub) / (dblTDew - dblTBub);
							// Gives up after 51 passes and returns the last guess.
							while (!(blnConverged || iIter > 50))
							{
								CASRDecl.v_Tx(FluidName, Prop1, dblQ, ref dblV);

								dblQPrev = dblQ;
								dblQ = (dblV - dblVL) / (dblVV - dblVL);
								if (!(Math.Round(dblQ - dblQPrev, 4) == 0))
								{
									dblQ = dblQPrev * (dblQPrev / dblQ);
									blnConverged = false;
									iIter++;
								}
                                else
                                {
									blnConverged = true;
								}
							}
							oQuality = dblQ;
							return oQuality;
						}
					}
				}
				dblH = Enthalpy(FluidName, sPhaseCode, "", Prop1, Prop2);
				dblHL = Enthalpy(FluidName, "B_T", "", dblTBub);
				dblHV = Enthalpy(FluidName, "D_T", "", dblTDew);
				dblLatent = dblHV - dblHL;
				// Lever rule on enthalpy: (dblH - dblHL) / (dblHV - dblHL).
				dblQ = (dblH - dblHL) / dblLatent;
				oQuality = dblQ;
				return oQuality;
			}

		}   //"Quality"
    }
}
