namespace CLApplib
{
    public partial class CPhysPropCalculator
    {
        private object  LiquidCp(string  FluidName,  string InpCode, 
                                 string  Units = "", 
                                 object  Prop1 = null,  object Prop2 = null,
                                 double  Prop3 = -1E+35)
        {
            double  d1 = -1E+35;
            dynamic cp = null;
            int ares = -1;
            string  Pair = InpCode;

            // Prop1 and Prop2 are passed by ref, so the Prop1 used below is whatever CalcProp
            // leaves after resolving the input pair, not necessarily the caller's value.
            CalcProp(FluidName, InpCode, ref Pair, Units, ref Prop1, ref Prop2, Prop3);

            {
                var result = CASRDecl.cp_B_T(FluidName, (dynamic)Prop1, ref d1);
                ares = result;
                // Only a return code below 1 counts as success; otherwise cp stays null and the
                // caller gets null instead of a number.
                if (ares < 1)
                {
                    ierr = 0;
                    cp = d1;
                    {
                        var result1 = ConvertUnits("-S", Units, FluidName, cp, 0);
                        cp = result1;
                    }
                }
            }
            return cp;
        }

        private object  VaporCp(string  FluidName,  string InpCode, 
                                string  Units = "", 
                                object  Prop1 = null,  object Prop2 = null,
                                double  Prop3 = -1E+35)
        {
            double  d1 = -1E+35;
            dynamic cp = null;
            int ares = -1;
            string  Pair = InpCode;

            CalcProp(FluidName, InpCode, ref Pair, Units, ref Prop1, ref Prop2, Prop3);

            {
                // Same flow as LiquidCp, but it calls cp_D_T instead.
                var result = CASRDecl.cp_D_T(FluidName, (dynamic)Prop1, ref d1);
                ares = result;
                if (ares < 1)
                {
                    ierr = 0;
                    cp = d1;
                    {
                        var result1 = ConvertUnits("-S", Units, FluidName, cp, 0);
                        cp = result1;
                    }
                }
            }
            return cp;
        }
    }
}
