/*
 * Returns one physical property of a named fluid, picked by the code in lngPhysQuantity, by
 * choosing a lookup method and its selector string from where dblCQ lies. For most codes, dblCQ at
 * or beyond 0 or 1 selects a single-phase or bubble/dew lookup, and values in between use a mixed
 * lookup or a passed-in value. Properties that belong to only one phase return -1e+35 when dblCQ
 * puts the fluid wholly in the other. Every path ends in one double, with -1e+35 meaning no value.
 */
using System;

namespace CLApplib
{
	public partial class CPhysPropCalculator
	{
		/// <summary>
		/// dblProp1 and dblProp2 go to the lookups in the order each case gives; pressure cases
		/// read dblProp1 and temperature cases read dblProp2. Any failure gives -1e+35 rather than
		/// an exception.
		/// </summary>
		private double GetFluidProperty(double dblCQ, long lngPhysQuantity, string sFluidName, string sinpCode , string sText, double dblProp1 , double dblProp2 ) 
		{
			// v is dynamic because it holds results of several lookup methods, then is compared,
			// scaled and offset below, so those operations bind at run time. It starts at -1e+35,
			// which is what a case returns when none of its branches assigns v.
			dynamic v = -1e+35;

			// dblTV and dblTL are only used by case 19; they keep -1e+35 unless their lookup
			// returns a numeric, non-negative value.
			double dblTV = -1e+35;
			double dblTL = -1e+35;
			// dblValue is only set just before the normal return, so the catch block always
			// returns -1e+35.
			double dblValue = -1e+35;

			try
			{
				switch (lngPhysQuantity) 
				{
						/*-------------------------------------------------------------------------*/ 
						/* Pressure*/ 
						/*-------------------------------------------------------------------------*/ 
					case 0: 
						// At dblCQ 1 or more the "D_T" lookup is used and at 0 or less the "B_T"
						// one; in between, dblProp2 is returned unchanged. A NaN dblCQ fails both
						// tests and also takes that last branch.
						if (dblCQ >= 1)
							v = Pressure(sFluidName, "D_T", sText, dblProp1, null, -1e+35);
						else if (dblCQ <= 0)
							v = Pressure(sFluidName, "B_T", sText, dblProp1, null, -1e+35);
						else
							v = dblProp2; 
						break;
						/*-------------------------------------------------------------------------*/ 
						/* Temperature*/ 
						/*-------------------------------------------------------------------------*/ 
					case 1: 
						if (dblCQ >= 1) 
						{
							// The lookup's result is shifted by CelsiusToKelvinOffset; the
							// in-between branch shifts dblProp1 by the same amount, so all three
							// branches return the same scale.
							v = Temperature(sFluidName, "D_P", sText, dblProp2,
							             null, -1e+35) - CelsiusToKelvinOffset;
						}
						else if (dblCQ <= 0) 
						{
							v = Temperature(sFluidName, "B_P",  sText, dblProp2,
							             null, -1e+35) - CelsiusToKelvinOffset;
						}
						else
						{
							v = dblProp1 - CelsiusToKelvinOffset;
						}
						break;
						/*-------------------------------------------------------------------------*/ 
						/* Liquid Density*/ 
						/*-------------------------------------------------------------------------*/ 
					case 2: 
						// At dblCQ 1 or more there is no liquid value. At 0 or less a "L_TP"
						// density is taken from both properties; in between, LiquidDensity gets
						// dblCQ in place of dblProp2.
						if (dblCQ >= 1)
							v = -1e+35; 
						else if (dblCQ <= 0)
							v = Density(sFluidName, "L_TP", sText, dblProp1, dblProp2, -1e+35);
						else
							v = LiquidDensity(sFluidName, sinpCode, sText, dblProp1, dblCQ, -1e+35);
						break;
						/*-------------------------------------------------------------------------*/ 
						/* Vapour Density*/ 
						/*-------------------------------------------------------------------------*/ 
					case 3: 
						// Mirror of case 2: no vapour value at 0 or less, "V_TP" at 1 or more,
						// VaporDensity with dblCQ in between.
						if (dblCQ <= 0)
							v = -1e+35; 
						
						else if (dblCQ >= 1)
							v = Density(sFluidName, "V_TP", sText, dblProp1, dblProp2, -1e+35);
						
						else
							v = VaporDensity(sFluidName, sinpCode, sText, dblProp1, dblCQ, -1e+35);
						break;
						/*-------------------------------------------------------------------------*/ 
						/* Liquid Thermal Conductivity*/ 
						/*-------------------------------------------------------------------------*/ 
					case 4: 
						// The mixed branch passes dblCQ instead of dblProp2 with selector "TX";
						// case 5 uses the same call for the in-between range.
						if (dblCQ >= 1) 
							v = -1e+35; 
						else if (dblCQ <= 0)
							v = ThermalConductivity(sFluidName, "L_TP", sText, dblProp1, dblProp2, -1e+35);
						
						else
							v = ThermalConductivity(sFluidName, "TX", sText, dblProp1, dblCQ, -1e+35);
						break;
						/*-------------------------------------------------------------------------*/ 
						/* Vapour Thermal Conductivity*/ 
						/*-------------------------------------------------------------------------*/ 
					case 5: 
						if (dblCQ <= 0)
							v = -1e+35; 
						else if (dblCQ >= 1)
							v = ThermalConductivity(sFluidName, "V_TP", sText, dblProp1, dblProp2, -1e+35);
						
						else
							v = ThermalConductivity(sFluidName, "TX", sText, dblProp1, dblCQ, -1e+35);
						
						break;
						/*-------------------------------------------------------------------------*/ 
						/* Liquid Specific Heat Capacity (Cp)*/ 
						/*-------------------------------------------------------------------------*/ 
					case 6: 
						// Only the all-vapour range is blocked; every other dblCQ, including 0 and
						// below, goes to SpecHeatP, which gets dblCQ itself.
						if (dblCQ >= 1)
							v = -1e+35; 
						else
							v = SpecHeatP(sFluidName, sinpCode, sText, dblProp1, dblProp2, dblCQ);
						break;
						/*-------------------------------------------------------------------------*/ 
						/* Vapour Specific Heat Capacity (Cp)*/ 
						/*-------------------------------------------------------------------------*/ 
					case 7: 
						if (dblCQ <= 0)
							v = -1e+35; 
						else
							v = SpecHeatP(sFluidName, sinpCode, sText, dblProp1, dblProp2, dblCQ);
						break;
						/*-------------------------------------------------------------------------*/ 
						/* Liquid Viscosity in centipoise (cPoise)*/ 
						/*-------------------------------------------------------------------------*/ 
					case	8: 
						if (dblCQ >= 1) 
							v = -1e+35; 
						else
							v = Viscosity(sFluidName, sinpCode, sText, dblProp1, dblProp2, dblCQ) * 1000;
						break;
						/*-------------------------------------------------------------------------*/ 
						/* Vapour Viscosity in centipoise (cPoise)*/ 
						/*-------------------------------------------------------------------------*/ 
					case 9: 
						if (dblCQ <= 0) 
							v = -1e+35; 
						else 
							v = Viscosity(sFluidName, sinpCode, sText, dblProp1, dblProp2, dblCQ) * 1000;
						break;
						/*-------------------------------------------------------------------------*/ 
						/* Latent Heat*/ 
						/*-------------------------------------------------------------------------*/ 
					case 10: 
						// Only dblCQ exactly 0 or exactly 1 produces a value. A value strictly
						// between them, or NaN, matches no branch, so v keeps its initial -1e+35.
						if (dblCQ < 0) 
							v = -1e+35; 
						else if (dblCQ > 1) 
							v = -1e+35; 
						else if (dblCQ == 0) 
							v = LatentHeat(sFluidName, "Tliq", sText, dblProp1, dblProp2, -1e+35);
						else if (dblCQ == 1) 
							v = LatentHeat(sFluidName, "Tvap", sText, dblProp1, dblProp2, -1e+35);
						break;
						/*-------------------------------------------------------------------------*/ 
						/* Surface Tension*/ 
						/*-------------------------------------------------------------------------*/ 
					case 11: 
						// Same exact-0 and exact-1 rule as case 10.
						if (dblCQ < 0) 
							v = -1e+35; 
						else if (dblCQ > 1) 
							v = -1e+35; 
						else if (dblCQ == 0) 
							v = SurfaceTension(sFluidName, "Tliq", sText, dblProp1, dblProp2, -1e+35);
						else if (dblCQ == 1) 
							v = SurfaceTension(sFluidName, "Tvap", sText, dblProp1, dblProp2, -1e+35);
						break;
						/*-------------------------------------------------------------------------*/ 
						/* Liquid Enthalpy*/ 
						/*-------------------------------------------------------------------------*/ 
					case 12: 
						// Cases 12 to 15 follow the liquid/vapour blocking pattern of cases 6 and
						// 7, with Enthalpy and Entropy passed dblCQ directly.
						if (dblCQ >= 1) 
							v = -1e+35; 
						else
							v = Enthalpy(sFluidName, sinpCode, sText, dblProp1, dblProp2, dblCQ);
						break;
						/*-------------------------------------------------------------------------*/ 
						/* Vapour Enthalpy*/ 
						/*-------------------------------------------------------------------------*/ 
					case	13: 
						if (dblCQ <= 0) 
							v = -1e+35; 
						else
							v = Enthalpy(sFluidName, sinpCode, sText, dblProp1, dblProp2, dblCQ);
						break;
						/*-------------------------------------------------------------------------*/ 
						/* Liquid Entropy*/ 
						/*-------------------------------------------------------------------------*/ 
					case	14: 
						if (dblCQ >= 1) 
							v = -1e+35; 
						else
							v = Entropy(sFluidName, sinpCode, sText, dblProp1, dblProp2, dblCQ);
						break;
						/*-------------------------------------------------------------------------*/ 
						/* Vapour Entropy*/ 
						/*-------------------------------------------------------------------------*/ 
					case 15: 
						if (dblCQ <= 0) 
							v = -1e+35; 
						else
							v = Entropy(sFluidName, sinpCode, sText, dblProp1, dblProp2, dblCQ);
						break;
						/*-------------------------------------------------------------------------*/ 
						/* Pressure Temperature*/ 
						/* This properties must be handled differently.  The desired phys q*/ 
						/* has 2 components: The temperature and the temperature*/ 
						/* difference between the bubble temp and the dew temp.*/ 
						/* This is done to ensure compatibility with Shells HYSIM*/ 
						/* -------------------------------------------------------------------------*/ 


					case 19: 
					{
						// The "PVAP" and "PLIQ" temperatures are both found from dblProp2; each
						// counts only if it is numeric and not negative.
						v = Temperature(sFluidName, "PVAP", sText, dblProp2, null, -1e+35);
						if (CAPPUtil.IsNumeric(v) && (v >= 0))
							dblTV = (double)v;

						v = Temperature(sFluidName, "PLIQ", sText, dblProp2, null, -1e+35);
						if (CAPPUtil.IsNumeric(v) && (v >= 0))
							dblTL = (double)v;

						// Spread is the PVAP temperature minus the PLIQ temperature. If either
						// lookup failed or was negative it stays -1e+35, and so does the spread.
						v = (dblTV == -1e+35 || dblTL == -1e+35) ? -1e+35 : dblTV - dblTL;


						// Outside 0 to 1 the spread is kept only when it rounds to 0 at six
						// decimals: a 5.2 spread at dblCQ 1.5 becomes -1e+35, while 0.0000001 is
						// kept.
						if ((dblCQ < 0) | (dblCQ > 1))
						{
							if (Math.Round(v,6) != 0)
								v = -1e+35; 
						}


						break;
					}
					case 20 :
					{
						// This lookup takes no property values. The offset is applied even if the
						// lookup returned -1e+35.
						v = Temperature(sFluidName, "trip", sText, null, null, -1e+35);
						v = v - CelsiusToKelvinOffset;
							break;
					}
					case 23 :
					{
						// Cases 23 to 25 pass sinpCode and dblCQ straight to the lookup, with no
						// phase check.
						v = Enthalpy(sFluidName, sinpCode, sText, dblProp1, dblProp2, dblCQ);
							break;
					}
					case 24 :
					{
						v = Density(sFluidName, sinpCode, sText, dblProp1, dblProp2, dblCQ);
							break;
					}
					case 25 :
					{
						v = Entropy(sFluidName, sinpCode, sText, dblProp1, dblProp2, dblCQ);
							break;
					}
					case 26 :
					{
						// Cases 26 and 27 split SpeedOfSound into liquid and vapour in the same
						// way as cases 6 and 7.
						if (dblCQ >= 1)
								v = -1e+35;
							else
								v = SpeedOfSound(sFluidName, sinpCode, sText, dblProp1, dblProp2, dblCQ);
							break;
					}
					case 27 :
					{
						if (dblCQ <= 0)
								v = -1e+35;
							else
								v = SpeedOfSound(sFluidName, sinpCode, sText, dblProp1, dblProp2, dblCQ);
							break;
					}
					default:
						// An unknown code returns -999997 as a double, unlike the -1e+35 used for
						// out-of-phase requests.
						v = -999997L;
						break;
				} // end switch
				
				
				// A result that CAPPUtil.IsNumeric rejects leaves dblValue at -1e+35.
				if (CAPPUtil.IsNumeric(v))
					dblValue = (double)(v);

				return dblValue;

			}
			catch (Exception)
			{
				// Any exception from a lookup or from the dynamic operations lands here and
				// returns -1e+35.
				return dblValue;
			}
			
		}
	}
}
