using System;

namespace CLApplib
{
	internal class CFluidStatus
	{

		// State Name Conventions  http://premix.dep.anl.gov/ResPropLib-32/ASRDuh.pdf
        // B_T = a set of saturated liquids
        // V_T = a set of saturated vapours
        // D_T = a set of single - phase vapours
        // L_T = a set of single - phase liquids
        // PX = two - phase mixtures specified by pressure and quality
        // PV = two - phase mixtures of specified pressure and vapour fraction
        // PE = two - phase mixtures of specified pressure and internal energy
        // PL = two - phase mixtures of specified pressure and liquid fraction

        // L_P = a set of single - phase liquids above the saturation pressure
        // B_P = a set of saturated liquids
        // V_P = a set of saturated vapours
        // D_P = a set of single - phase vapours
        // TV = two - phase mixtures of specified temperature and vapour fraction
        // L_TV = single liquids of specified temperature and vapour fraction
        // V_TV = single vapours of specified temperature and vapour fraction
        // PV = single or two phases of specified pressure and vapour fraction

		// state od fluid at pressure and enthalpy 

        public static string PH_Status(string FluidName, double press, double enth, ref object Prop1, ref object Prop2)
        {
			double hL = -1e35, hV = -1e35, tBub = -1e35, tDew = -1e35, quality = -1e35, temp = -1e35, vol = -1e35;
			string status = "";

			// Any exception yields an empty status, and Prop1 and Prop2 may then be partly
			// overwritten.
			try
			{

				// The bubble and dew temperatures at the given pressure.
				CASRDecl.T_B_p(FluidName, press, ref tBub);

				CASRDecl.T_D_p(FluidName, press, ref tDew);

				CASRDecl.h_B_T(FluidName, tBub, ref hL);
				CASRDecl.h_D_T(FluidName, tDew, ref hV);

				if (enth > hV)
				{
					CASRDecl.Tv_V_hp(FluidName, enth, press, ref temp, ref vol);
					Prop1 = temp;
					Prop2 = vol;
					status = "V_TV";
				}
                else if (enth < hL)
				{
					// A return value below 1 from the liquid solver means a single-phase liquid
					// state was found; otherwise the point is reported as saturated liquid at tBub.
					if (CASRDecl.Tv_L_hp(FluidName, enth, press, ref temp, ref vol) < 1)
					{
						Prop1 = temp;
						Prop2 = vol;
						status = "L_TV";
					}
					else
					{
						Prop1 = tBub;
						status = "B_T";
					}
				}
				else if (Math.Round((enth - hV), 6) == 0)
				{
					Prop1 = tDew;
					status = "D_T";
				}
				else if (Math.Round((enth - hL), 6) == 0)
				{
					Prop1 = tBub;
					status = "B_T";
				}
				else
				{
					// Vapour fraction as a linear share of the saturated enthalpy span, e.g.
					// hL=100, hV=300, enth=250 gives 0.75; it always falls strictly between 0 and
					// 1, since both endpoints are handled before this branch.
					quality = (enth - hL) / (hV - hL);
					Prop1 =  press;
					Prop2 = quality;
					status = "PX";
				}
				return status;
			}
			catch
			{

				return status;
			}
		}

        public static string TH_Status(string FluidName, double temp, double enth, ref object Prop1, ref object Prop2)
		{

			// State of fluid defined by temperature and enthalpy

			double hL = -1e35, hV = -1e35, press = -1e35, quality = -1e35, vol = -1e35;
			string status = "";

			try
			{
				CASRDecl.h_B_T(FluidName, temp, ref hL);
				CASRDecl.h_D_T(FluidName, temp, ref hV);

				if (enth > hV)
				{
					SaturationSolver.VaporPressureFromEnthalpy(FluidName, temp, enth, ref press, ref vol);
					Prop1 = temp;
					Prop2 = vol;
					status = "V_TV";
				}
                else if (enth < hL)
				{
					if (SaturationSolver.LiquidPressureFromEnthalpy(FluidName, temp, enth, ref press, ref vol) < 1)
					{
						Prop1 = temp;
						Prop2 = vol;
						
						status = "L_TV";
					}
                    else
					{
						Prop1 = temp;
						
						status = "B_T";
					}
				}
				else if (Math.Round((enth - hV), 6) == 0)
				{
					Prop1 = temp;
					
					status = "D_T";
				}
				else if (Math.Round((enth - hL), 6) == 0)
				{
					Prop1 = temp;
					
					status = "B_T";
				}
				else
				{
					
					// Quality from enthalpy at fixed temperature, same linear rule as in the
					// pressure case.
					quality = (enth - hL) / (hV - hL);	
					Prop1 = temp;
					Prop2 = quality;
					status = "TX";
				}
				
				return status;
			}
			catch
			{
				return status;
			}

		}


	}
}
