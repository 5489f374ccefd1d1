/*
 * Two parallel methods return enthalpy on the boiling-liquid and saturated-vapor lines: CalcProp
 * rewrites Prop1 and Prop2 by reference, CASRDecl computes a raw value from FluidName and Prop1,
 * and ConvertUnits maps it into the requested Units.
 */
namespace CLApplib
{
    public partial class CPhysPropCalculator
    {
        // РАСЧЕТ ЭНТАЛЬПИИ КИПЯЩЕЙ ЖИДКОСТИ
        // *********************************

        private dynamic LiquidEnthalpy(string FluidName, string InpCode, string Units = "", dynamic Prop1 = null, dynamic Prop2 = null, double Prop3 = -1E35)
        {
            double enth = -1E35;
            dynamic h = null;
            int j = -1;

            string sInpCode = InpCode;
            // Must run first, because the CASRDecl call uses Prop1 as CalcProp leaves it.
            CalcProp(FluidName, InpCode, ref sInpCode, Units, ref Prop1, ref Prop2, Prop3);
            j = CASRDecl.h_B_T(FluidName, Prop1, ref enth);
            // Only a return code below 1 is accepted; otherwise h stays null and ierr is not
            // reset.
            if (j < 1)
            {
                ierr = 0;
                h = enth;
                h = ConvertUnits("-H", Units, FluidName, h, 0);
            }
            return h;
        }

        // РАСЧЕТ ЭНТАЛЬПИИ НАСЫЩЕННОГО ПАРА
        // *********************************

        private dynamic VaporEnthalpy(string FluidName, string InpCode, string Units = "", dynamic Prop1 = null, dynamic Prop2 = null, double Prop3 = -1E35)
        {
            double enth = -1E35;
            dynamic h = null;
            int j = -1;

            string sInpCode = InpCode;
            CalcProp(FluidName, InpCode, ref sInpCode, Units, ref Prop1, ref Prop2, Prop3);
            // Same flow as LiquidEnthalpy; only this call differs.
            j = CASRDecl.h_D_T(FluidName, Prop1, ref enth);
            if (j < 1)
            {
                ierr = 0;
                h = enth;
                h = ConvertUnits("-H", Units, FluidName, h, 0);
            }
            return h;
        }
    }
}
