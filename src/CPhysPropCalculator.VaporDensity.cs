namespace CLApplib
{
    public partial class CPhysPropCalculator
    {
        private dynamic VaporDensity(string FluidName, string InpCode, string Units = "", dynamic Prop1 = null, dynamic Prop2 = null, double Prop3 = -1E35)
        {
            dynamic atemp = null;
            double v_dens = -1E35;
            int i = -1;
            string Watch = InpCode;

            CalcProp(FluidName, InpCode, ref Watch, Units, ref Prop1, ref Prop2, Prop3);

            // Only a result below 1 counts as success; otherwise null is returned and ierr is left
            // as it was.
            i = CASRDecl.v_D_T(FluidName, Prop1, ref v_dens);
            if (i < 1)
            {
                ierr = 0;
                // Density is the reciprocal of the specific volume, e.g. 0.5 gives 2.
                atemp = (1d / v_dens);
                atemp = ConvertUnits("-D", Units, FluidName, atemp, 0);
            }
            return atemp;
        }
    }
}
