/*
 * Computes a fluid's vapor density: inputs pass through CalcProp, v_D_T yields v, its reciprocal
 * is converted to Units, and null is returned when v_D_T reports 1 or more.
 */
namespace CLApplib
{
    public partial class CPhysPropCalculator
    {
        private dynamic VaporDensity(string FluidName, string InpCode, string Units = "", dynamic Prop1 = null, dynamic Prop2 = null, double Prop3 = -1E35)
        {
            dynamic dens = null;
            double v = -1E35;
            int i = -1;
            string sInpCode = InpCode;

            // Prop1 goes by reference, so v_D_T reads whatever CalcProp leaves in it.
            CalcProp(FluidName, InpCode, ref sInpCode, Units, ref Prop1, ref Prop2, Prop3);

            i = CASRDecl.v_D_T(FluidName, Prop1, ref v);
            if (i < 1)
            {
                ierr = 0;
                // Density is the reciprocal of v; v = 0.5 gives 2.
                dens = 1d / v;
                dens = ConvertUnits("-D", Units, FluidName, dens, 0);
            }
            return dens;
        }
    }
}
