/*
 * Each method passes its inputs through CalcProp, then calls a CASRDecl routine for saturated
 * vapor entropy, saturated liquid entropy or molar mass, and converts the result into the
 * requested units. CalcProp takes Prop1 and Prop2 by reference, so the entropy routines receive
 * Prop1 as CalcProp leaves it. An error code below 1 counts as success and resets ierr.
 */
namespace CLApplib
{
    public partial class CPhysPropCalculator
    {
        private object VaporEntropy(string FluidName, string InpCode, string Units = "", object Prop1 = null, object Prop2 = null, double Prop3 = -1e+35)
        {
            double SatProp = -1e+35;
            dynamic VaporEntropy = null;
            int nError = -1;
            string MyInpCode = InpCode;
            this.CalcProp(FluidName, InpCode, ref MyInpCode, Units, ref Prop1, ref Prop2, Prop3);
            // Only Prop1 reaches s_D_T; Prop2 and Prop3 affect the result only through CalcProp.
            nError = CASRDecl.s_D_T(FluidName, (dynamic)Prop1, ref SatProp);
            // On a failing code the method returns null and ierr keeps its earlier value.
            if (nError < 1)
            {
                this.ierr = 0L;
                VaporEntropy = SatProp;
                VaporEntropy = this.ConvertUnits("-S", Units, FluidName, VaporEntropy, 0);
            }
            return VaporEntropy;
        }

        private object LiquidEntropy(string FluidName, string InpCode, string Units = "", object Prop1 = null, object Prop2 = null, double Prop3 = -1e+35)
        {
            double SatProp = -1e+35;
            dynamic LiquidEntropy = null;
            int nError = -1;
            string MyInpCode = InpCode;
            this.CalcProp(FluidName, InpCode, ref MyInpCode, Units, ref Prop1, ref Prop2, Prop3);
            // Same path as VaporEntropy, but s_B_T gives the liquid value.
            nError = CASRDecl.s_B_T(FluidName, (dynamic)Prop1, ref SatProp);
            if (nError < 1)
            {
                this.ierr = 0L;
                LiquidEntropy = SatProp;
                LiquidEntropy = this.ConvertUnits("-S", Units, FluidName, LiquidEntropy, 0);
            }
            return LiquidEntropy;
        }

        private object MolarMass(string FluidName, string InpCode = "", string Units = "", object Prop1 = null, object Prop2 = null, double Prop3 = -1e+35)
        {
            double mass = -1e+35;
            object MolarMass = null;
            int nError = -1;
            string MyInpCode = InpCode;
            this.CalcProp(FluidName, InpCode, ref MyInpCode, Units, ref Prop1, ref Prop2, Prop3);
            nError = CASRDecl.m_mass(FluidName, ref mass);
            if (nError < 1)
            {
                this.ierr = 0L;
                mass = this.ConvertUnits("-M", Units, FluidName, mass, 0);
            }
            // Unlike the entropy methods, a failing code still returns a number: whatever m_mass
            // left in mass, starting from -1e+35, with no unit conversion.
            MolarMass = mass;
            return MolarMass;
        }
    }
}
