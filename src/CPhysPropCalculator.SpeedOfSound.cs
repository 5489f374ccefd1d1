/*
 * Computes a fluid's speed of sound from an input code and one or two property values, returning
 * it in the requested units. CalcProp first rewrites the code and inputs by reference; the
 * resulting code then selects one CASRDecl routine that writes into w. Pressure-based codes first
 * derive a specific volume v and then reuse the volume-based routine. A flag below 1 resets ierr
 * and converts w through ConvertUnits.
 */
using System;

namespace CLApplib
{
    public partial class CPhysPropCalculator
    {
        object SpeedOfSound(string FluidName, string InpCode, string Units = "", dynamic Prop1 = null, dynamic Prop2 = null, double Prop3 = -1e35)

        {
            double w = -1e35;
            double v = -1e35;
            dynamic u = -1e35;
            int IFLAG1 = -1;
            string InpCode2 = InpCode;
            // InpCode2, Prop1 and Prop2 are passed by ref, so the branches below use whatever
            // CalcProp leaves in them, not the caller's raw arguments.
            CalcProp(FluidName, InpCode, ref InpCode2, Units, ref Prop1, ref Prop2, Prop3);
            // Each comparison uses ToUpper, so the code's letter case does not matter.
            if (InpCode2.ToUpper() == "B_T")
            {
                IFLAG1 = CASRDecl.sn_B_T(FluidName, Prop1, ref w);
            }

            else if (InpCode2.ToUpper() == "D_T")
            {
                IFLAG1 = CASRDecl.sn_D_T(FluidName, Prop1, ref w);
            }

            else if (InpCode2.ToUpper() == "C_T")
            {
                IFLAG1 = CASRDecl.sn_C_T(FluidName, Prop1, ref w);
            }

            else if (InpCode2.ToUpper() == "TX")
            {
                IFLAG1 = CASRDecl.sn_Tx(FluidName, Prop1, Prop2, ref w);
            }

            else if (InpCode2.ToUpper() == "PX")
            {
                IFLAG1 = CASRDecl.sn_px(FluidName, Prop1, Prop2, ref w);
            }

            else if (InpCode2.ToUpper() == "V_TV")
            {
                IFLAG1 = CASRDecl.sn_V_Tv(FluidName, Prop1, Prop2, ref w);
            }

            else if (InpCode2.ToUpper() == "V_TP")
            {
                // The return flag is ignored here; the v derived from T and p feeds sn_V_Tv.
                CASRDecl.v_V_Tp(FluidName, Prop1, Prop2, ref v);
                IFLAG1 = CASRDecl.sn_V_Tv(FluidName, Prop1, v, ref w);
            }

            else if (InpCode2.ToUpper() == "L_TV")
            {
                IFLAG1 = CASRDecl.sn_L_Tv(FluidName, Prop1, Prop2, ref w);
            }

            else if (InpCode2.ToUpper() == "L_TP")
            {
                // A flag of 1 or more from the volume lookup falls back to sn_B_T, whose flag is
                // discarded, leaving IFLAG1 at -1 so its w is still converted.
                if (CASRDecl.v_L_Tp(FluidName, Prop1, Prop2, ref v) < 1)
                    IFLAG1 = CASRDecl.sn_L_Tv(FluidName, Prop1, v, ref w);
                else
                    CASRDecl.sn_B_T(FluidName, Prop1, ref w);
            }

            // An unmatched code also leaves IFLAG1 at -1, so the initial -1e35 in w is converted
            // and returned.
            if (IFLAG1 < 1)
            {
                ierr = 0L;
                u = w;
                u = ConvertUnits("-W", Units, FluidName, u, 0);
            }

            // When IFLAG1 is 1 or more, u still holds -1e35 unconverted and ierr is left
            // untouched.
            return u;
        }
    }
}
