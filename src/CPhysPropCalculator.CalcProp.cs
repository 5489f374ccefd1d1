using System;

namespace CLApplib
{
    public partial class CPhysPropCalculator
    {
        /// <summary>
        /// Records failures in ierr and herr and returns normally. The catch block records any
        /// exception thrown here the same way, so callers must check ierr rather than expect one.
        /// </summary>
        void CalcProp(string FluidName, string InpCode, ref string PPFCode, string Units, ref dynamic Prop1, ref dynamic Prop2, double quality = -1E+35)
        {
            int i1 = 0;
            int i2 = 0;
            try {
                // The checks below are for this call alone, so an error left by an earlier call
                // is cleared first.
                ierr = 0;

                ChkInProp(Prop1, ref i1);

                ChkInProp(Prop2, ref i2);

                if (InpCode == null)
                    InpCode = "";
                // The fluid path is set up only while iPath is negative. Once it is zero or
                // positive, later calls skip this step.
                if (CAPPLIB_Decl.iPath < 0) {
                    SetupDir(out CAPPLIB_Decl.SFlPath);
                    CAPPLIB_Decl.iPath = CASRDecl.set_fluid_path(CAPPLIB_Decl.SFlPath);
                }

                // A positive result from set_fluid_path marks an error, which stops the
                // calculation further down.
                if (CAPPLIB_Decl.iPath > 0)
                    ierr = 1;
                if (i1 == 1) {
                    ierr = 1;
                    herr = Trim2("Inputs are missing");
                    return;
                }

                // A path error or an invalid input found above stops the calculation before the
                // phase code is worked out.
                if (ierr > 0)
                    return;

                // When no input code is given, PPFCode is left unchanged.
                if (InpCode != "")
                    PPFCode = GetPhaseInput(FluidName, InpCode, ref Prop1, ref Prop2, i1, i2, quality);
            }

            catch {
                ierr = 1;
                herr = Trim2("Invalid inputs");
            }
        }

        void CalcSetup(string FluidName, string InpCode, string Units, dynamic Prop1, dynamic Prop2)
        {
            if (FluidName.Trim() == "") {
                ierr = 1;
                herr = Trim2("Invalid inputs");
                return;
            }

            if (ierr > 0)
                return;

            ConvertUnits(InpCode, Units, FluidName, Prop1, Prop2);
            herr = "";
        }
    }
}
