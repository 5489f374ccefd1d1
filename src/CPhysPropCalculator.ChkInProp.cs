/*
 * Classifies one input value: -1.0E35 or null sets iflag to 1, blank text sets it to 2, and a
 * value converting to zero whose text is not exactly "0" sets ierr and herr.
 */
using System;

namespace CLApplib
{
    public partial class CPhysPropCalculator
    {
        void ChkInProp(dynamic Prop, ref int iflag)
        {
            string Temp = "";
            double xTemp = -(1.0E35);
            if ((((Prop) == (-(1.0E35))) || ((Prop) == (null))))
            {
                iflag = 1;
            }
            if (iflag == 0)
            {
                Temp = Convert.ToString(Prop);
                if (((Temp.Trim().Length) == (0)))
                {
                    iflag = 2;
                }
                else
                {
                    xTemp = Convert.ToDouble(Prop);
                    // For example, "0.0" converts to 0 but differs from "0", so it is reported as
                    // invalid.
                    if (((xTemp) == (0)) && ((Temp) != ("0")))
                    {
                        ierr = 1;
                        herr = ((Trim2("Invalid input: ") + (Prop)));
                    }
                }
            }
        }
    }
}
