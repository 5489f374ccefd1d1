/*
 * Computes a saturated heat capacity for a fluid, as a liquid or as a vapor. Each method runs
 * CalcProp on its inputs, passes the resulting Prop1 to a CASRDecl routine, and on success
 * converts the result to the requested units.
 */
namespace CLApplib
{
    public partial class CPhysPropCalculator
    {
        private object  LiquidCp(string  FluidName,  string InpCode, 
                                 string  Units = "", 
                                 object  Prop1 = null,  object Prop2 = null,
                                 double  Prop3 = -1E+35)
        {
            double  satCp = -1E+35;
            dynamic cp = null;
            int iErr = -1;
            string  Pair = InpCode;

            // Prop1 is passed by reference, so the value handed to the library below is whatever
            // CalcProp leaves in it.
            CalcProp(FluidName, InpCode, ref Pair, Units, ref Prop1, ref Prop2, Prop3);

            iErr = CASRDecl.cp_B_T(FluidName, (dynamic)Prop1, ref satCp);
            // Codes below 1 count as success; otherwise cp stays null, which callers receive, and
            // the shared ierr field is untouched.
            if (iErr < 1)
            {
                ierr = 0;
                cp = satCp;
                cp = ConvertUnits("-S", Units, FluidName, cp, 0);
            }
            return cp;
        }

        private object  VaporCp(string  FluidName,  string InpCode, 
                                string  Units = "", 
                                object  Prop1 = null,  object Prop2 = null,
                                double  Prop3 = -1E+35)
        {
            double  satCp = -1E+35;
            dynamic cp = null;
            int iErr = -1;
            string  Pair = InpCode;

            CalcProp(FluidName, InpCode, ref Pair, Units, ref Prop1, ref Prop2, Prop3);

            // The flow is the same as LiquidCp; only the CASRDecl routine differs.
            iErr = CASRDecl.cp_D_T(FluidName, (dynamic)Prop1, ref satCp);
            if (iErr < 1)
            {
                ierr = 0;
                cp = satCp;
                cp = ConvertUnits("-S", Units, FluidName, cp, 0);
            }
            return cp;
        }
    }
}
