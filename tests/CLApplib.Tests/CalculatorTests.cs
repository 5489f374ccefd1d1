/*
 * Checks CLApplib's setting and calculator classes against values worked out by hand from the
 * closed-form fluid model in CASRDecl. Each test object sets the working folder in its
 * constructor. Prop then selects a fluid on side 1 and asks for one property, and Near compares
 * the answer within a relative band. The library's state is process-wide, so tests run one at a
 * time and each test selects its fluid before it queries. UNDEF marks an input left undefined and
 * is also the value expected when no result exists.
 */
using System;
using System.IO;
using CLApplib;
using Xunit;
using P = CLApplib.CPhysPropCalculator.ppProperty;
using S = CLApplib.CPhysPropCalculator.ppFluidState;

// The library keeps process-wide state (working folder, fluid per side, fluid path).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CLApplib.Tests
{
    /// <summary>
    /// Expected values worked out from the stand-in's model and FluidFiles/fluids.txt.
    /// </summary>
    internal static class Model
    {
        public const double T0 = 273.15;
        public const float UNDEF = -1e+35f;
        public const double R134aGasConst = 8.314462618 / 0.10203;
        /// <summary>
        /// This also equals the vapour enthalpy at T0. In CASRDecl the liquid enthalpy cpL (T - T0)
        /// is 0 at T0, and the vapour enthalpy Rs A Tc + cpV (T - T0) reduces to Rs A Tc. Here
        /// 1.3268 is 1 + omega.
        /// </summary>
        public const double R134aLatentAtT0 = R134aGasConst * 5.373 * 1.3268 * 374.21; // Rs A Tc
        public const double R407CGlide = 7.0;

        /// <summary>
        /// This is the same vapour-pressure curve as CASRDecl, pc exp(5.373 (1 + omega) (1 -
        /// Tc/T)). It gives pc at T = Tc and lower pressures below Tc.
        /// </summary>
        private static double Psat(double Tc, double pc, double omega, double T) { return pc * Math.Exp(5.373 * (1 + omega) * (1 - Tc / T)); }
        public static double PsatR134a(double T) { return Psat(374.21, 4059300, 0.3268, T); }
        public static double TsatR134a(double p) { return 374.21 / (1 - Math.Log(p / 4059300) / (5.373 * 1.3268)); }
        public static double PsatR407C(double T) { return Psat(359.3, 4630000, 0.363, T); }
        /// <summary>
        /// Rs A Tc + cpV (T - T0), with molar mass 0.0862 kg/mol, omega 0.363, Tc 359.3 K and cpV
        /// 980.
        /// </summary>
        public static double R407CVaporEnthalpy(double T) { return 8.314462618 / 0.0862 * 5.373 * 1.363 * 359.3 + 980 * (T - T0); }
    }

    /// <summary>
    /// xUnit builds a new instance for every test, so the working folder is set again before each
    /// one.
    /// </summary>
    public abstract class CalculatorTestBase
    {
        protected const int R134a = 81, R407C = 1004, Water = 1, EthyleneGlycol = 14, HyCool = 2004;
        protected readonly CPhysPropGlobalSetting Setting = new CPhysPropGlobalSetting();
        protected readonly CPhysPropCalculator Calc = new CPhysPropCalculator();
        /// <summary>
        /// These receive the ref outputs of the calls, the unit and the warning text. Each
        /// assertion reads what the latest call left in them.
        /// </summary>
        protected string Unit = "";
        protected string Msg = "";

        protected CalculatorTestBase()
        {
            // FluidFiles is copied next to the test assembly with the stand-in.
            Setting.SetPhysPropWorkingFolder(AppContext.BaseDirectory);
        }

        protected float Prop(int iFluid, P ePhysProp, double dblT, double dblP, double dblX, float flConc = 0f)
        {
            Setting.SetPhysPropFluid(1, iFluid, flConc);
            return Calc.GetPhysProp(ePhysProp, dblT, dblP, dblX, 1, ref Unit);
        }

        /// <summary>
        /// Passes when actual lies within expected ± (|expected| relative + 1e-6). The 1e-6 lets an
        /// expected 0 pass without an exact match. For example, 1294.8 with 1e-5 accepts 1294.787
        /// to 1294.813.
        /// </summary>
        protected static void Near(double expected, double actual, double relative = 1e-5)
        {
            Assert.InRange(actual, expected - Math.Abs(expected) * relative - 1e-6, expected + Math.Abs(expected) * relative + 1e-6);
        }
    }

    public class JobTests : CalculatorTestBase
    {
        [Fact]
        public void SetPhysPropWorkingFolder_ReadsTheFluidFilesUnderIt()
        {
            Near(Model.PsatR134a(Model.T0), Prop(R134a, P.ppSATURATION_PRESSURE, 0, Model.UNDEF, 0));

            string sEmpty = Directory.CreateTempSubdirectory().FullName;
            try
            {
                CAPPLIB_Decl.iPath = -1;
                Setting.SetPhysPropWorkingFolder(sEmpty);
                // With no fluid files in the folder, both queries are expected to return UNDEF.
                Assert.Equal(Model.UNDEF, Prop(R134a, P.ppSATURATION_PRESSURE, 0, Model.UNDEF, 0));
                Assert.Equal(Model.UNDEF, Prop(R134a, P.ppDENSITY_LIQUID, 0, Model.UNDEF, 0));
            }
            finally
            {
                CAPPLIB_Decl.iPath = -1;
                // Runs even after a failed assertion, so later tests still find the fluid files.
                // The non-recursive Delete needs the folder to be empty.
                Setting.SetPhysPropWorkingFolder(AppContext.BaseDirectory);
                Directory.Delete(sEmpty);
            }
        }

        [Fact]
        public void SetPhysPropWorkingDrive_ChangesTheCurrentDirectory()
        {
            string sRoot = Path.GetPathRoot(AppContext.BaseDirectory);
            Setting.SetPhysPropWorkingDrive(sRoot);
            Assert.Equal(sRoot, Environment.CurrentDirectory);
        }

        [Fact]
        public void SetPhysPropFluid_SelectsTheFluidPerSide_AndIgnoresASideOutOfRange()
        {
            Setting.SetPhysPropFluid(2, R134a, 0f);
            Setting.SetPhysPropFluid(1, Water, 0f);
            // Side 3 is not one of the two sides read below. The call is expected neither to throw
            // nor to change sides 1 and 2.
            Setting.SetPhysPropFluid(3, EthyleneGlycol, 30f);

            // A double third argument to Assert.Equal is an absolute tolerance. An int, as used
            // further down, is the number of decimal places both values are rounded to.
            Assert.Equal(1294.8, Calc.GetPhysProp(P.ppDENSITY_LIQUID, 0, Model.UNDEF, 0, 2, ref Unit), 0.01);
            Assert.Equal(999.67, Calc.GetPhysProp(P.ppDENSITY_LIQUID, 10, 1e5, 0, 1, ref Unit), 0.01);
        }

        [Fact]
        public void GetPhysProp_Refrigerant_ByTemperatureAndQuality()
        {
            Near(Model.PsatR134a(Model.T0), Prop(R134a, P.ppSATURATION_PRESSURE, 0, Model.UNDEF, 0));
            Assert.Equal("Pa", Unit);
            Near(1294.8, Prop(R134a, P.ppDENSITY_LIQUID, 0, Model.UNDEF, 0));

            // A zeotropic mixture: bubble pressure at x = 0, dew pressure at x = 1.
            Near(Model.PsatR407C(Model.T0 + Model.R407CGlide / 2), Prop(R407C, P.ppSATURATION_PRESSURE, 0, Model.UNDEF, 0));
            // With a 7 K glide at 0 °C, the bubble pressure is Psat at 276.65 K and the dew
            // pressure is Psat at 269.65 K. This is because PB and PD in CASRDecl shift T by half
            // the glide.
            Near(Model.PsatR407C(Model.T0 - Model.R407CGlide / 2), Prop(R407C, P.ppSATURATION_PRESSURE, 0, Model.UNDEF, 1));
            Near(Model.R407CGlide, Prop(R407C, P.ppGLIDE, 0, Model.UNDEF, 0));
            Assert.Equal("C", Unit);
            // Above the critical temperature there are no saturation temperatures, so no glide.
            Assert.Equal(Model.UNDEF, Prop(R134a, P.ppGLIDE, 150, Model.UNDEF, 0));
        }

        [Fact]
        public void GetPhysProp_Refrigerant_ByPressureAndQuality()
        {
            Near(Model.TsatR134a(2e5) - Model.T0, Prop(R134a, P.ppSATURATION_TEMPERATURE, Model.UNDEF, 2e5, 0));

            // The mixture's bubble pressure at 0 C: bubble, mid-glide and dew temperatures.
            double dblPb = Model.PsatR407C(Model.T0 + Model.R407CGlide / 2);
            // CASRDecl gives T = TB(p) + x g. TB of this pressure is 276.65 K - 3.5 K = 273.15 K,
            // so x of 0, 0.5 and 1 give 0, 3.5 and 7 °C.
            Assert.Equal(0.0, Prop(R407C, P.ppSATURATION_TEMPERATURE, Model.UNDEF, dblPb, 0), 4);
            Assert.Equal(3.5, Prop(R407C, P.ppSATURATION_TEMPERATURE, Model.UNDEF, dblPb, 0.5), 4);
            Assert.Equal(7.0, Prop(R407C, P.ppSATURATION_TEMPERATURE, Model.UNDEF, dblPb, 1), 4);
        }

        [Fact]
        public void GetPhysProp_Refrigerant_ByTemperatureAndPressure()
        {
            // 5 bar at 0 C is above the saturation pressure: subcooled liquid.
            Near(1294.8, Prop(R134a, P.ppDENSITY_LIQUID, 0, 5e5, Model.UNDEF));
            Assert.Equal(Model.UNDEF, Prop(R134a, P.ppDENSITY_VAPOR, 0, 5e5, Model.UNDEF));
            // 1 bar at 0 C is below it: superheated ideal-gas vapour.
            Near(1e5 / (Model.R134aGasConst * Model.T0), Prop(R134a, P.ppDENSITY_VAPOR, 0, 1e5, Model.UNDEF));
            Assert.Equal(Model.UNDEF, Prop(R134a, P.ppDENSITY_LIQUID, 0, 1e5, Model.UNDEF));
            // dp/dT of the vapour pressure curve: Psat A Tc / T^2.
            Near(Model.PsatR134a(Model.T0) * 5.373 * 1.3268 * 374.21 / (Model.T0 * Model.T0), Prop(R134a, P.ppVAP_PRES_DERIV_TEMP, 0, 5e5, Model.UNDEF), 1e-4);
        }

        [Fact]
        public void PhysPropDirect_ReturnsItsErrorCodes()
        {
            // dblP stays UNDEF throughout. Three calls reach the three expected codes: an unknown
            // fluid 9999, then T undefined with x 0.5, then T and x both undefined.
            double dblT = 0, dblP = Model.UNDEF, dblX = 0, dblConc = 0;
            int iFluid = 9999, iProp = (int)P.ppDENSITY_LIQUID;
            Assert.Equal(-999996d, Calc.PhysPropDirect(ref dblT, ref dblP, ref dblX, ref dblConc, ref iFluid, ref iProp));

            iFluid = R134a;
            dblT = Model.UNDEF;
            dblX = 0.5;
            Assert.Equal(-999998d, Calc.PhysPropDirect(ref dblT, ref dblP, ref dblX, ref dblConc, ref iFluid, ref iProp));
            dblX = Model.UNDEF;
            Assert.Equal(-999999d, Calc.PhysPropDirect(ref dblT, ref dblP, ref dblX, ref dblConc, ref iFluid, ref iProp));
        }

        [Fact]
        public void GetPhysProp_SecondaryFluids()
        {
            Assert.Equal(999.67, Prop(Water, P.ppDENSITY_LIQUID, 10, 1e5, 0), 0.01);
            Assert.Equal(4195, Prop(Water, P.ppSPECIFIC_HEAT_LIQUID, 10, 1e5, 0), 0.5);
            Assert.Equal(0.5787, Prop(Water, P.ppTHERMAL_CONDUCTIVITY_LIQUID, 10, 1e5, 0), 0.0001);
            Assert.Equal(1.306, Prop(Water, P.ppVISCOSITY_LIQUID, 10, 1e5, 0), 0.001);
            Assert.Equal(0.011, Prop(Water, P.ppFREEZING_POINT, 10, 1e5, 0), 0.0001);

            Assert.Equal(1041.8, Prop(EthyleneGlycol, P.ppDENSITY_LIQUID, 10, 1e5, 0, 30f), 0.1);
            Assert.Equal(2.98, Prop(EthyleneGlycol, P.ppVISCOSITY_LIQUID, 10, 1e5, 0, 30f), 0.01);
            Assert.Equal(-14.58, Prop(EthyleneGlycol, P.ppFREEZING_POINT, 10, 1e5, 0, 30f), 0.01);

            Assert.Equal(1252.7, Prop(HyCool, P.ppDENSITY_LIQUID, 10, 1e5, 0, 30f), 0.1);
            Assert.Equal(2806, Prop(HyCool, P.ppSPECIFIC_HEAT_LIQUID, 10, 1e5, 0, 30f), 0.5);
        }

        [Fact]
        public void GetPhysProp_SecondaryFluid_RangeErrorCodes()
        {
            // The inputs are concentrations of 120 % and 70 %, then temperatures of 150 °C, -40 °C
            // and -300 °C. -40 °C is below the -14.58 °C freezing point expected at 30 %, and -300
            // °C is below absolute zero. Each input is paired with the code the test expects.
            Assert.Equal(-999995f, Prop(EthyleneGlycol, P.ppDENSITY_LIQUID, 10, 1e5, 0, 120f));
            Assert.Equal(-999993f, Prop(EthyleneGlycol, P.ppDENSITY_LIQUID, 10, 1e5, 0, 70f));
            Assert.Equal(-999993f, Prop(EthyleneGlycol, P.ppDENSITY_LIQUID, 150, 1e5, 0, 30f));
            Assert.Equal(-999991f, Prop(EthyleneGlycol, P.ppDENSITY_LIQUID, -40, 1e5, 0, 30f));
            Assert.Equal(-999992f, Prop(EthyleneGlycol, P.ppDENSITY_LIQUID, -300, 1e5, 0, 30f));
        }

        [Fact]
        public void GetAllPhysProp_FillsTheResult_WithUnits()
        {
            Setting.SetPhysPropFluid(1, R134a, 0f);
            float sngT = 0f, sngP = Model.UNDEF, sngX = 0f;
            short iSide = 1;
            CPhysPropResult oResult = Calc.GetAllPhysProp(ref sngT, ref sngP, ref sngX, ref iSide);

            Near(Model.PsatR134a(Model.T0), oResult.get_SaturationPressure());
            Near(1294.8, oResult.get_DensityLiquid());
            Near(Model.R134aLatentAtT0, oResult.get_LatentHeat());
            // Same value as the latent heat; see R134aLatentAtT0.
            Near(Model.R134aLatentAtT0, oResult.get_EnthalpyVapor());
            Near(102.03, oResult.get_MolecularWeight());
            Near(374.21 - Model.T0, oResult.get_CriticalTemperature());
            Near(0.267, oResult.get_ViscosityLiquid());

            Assert.Equal("cP", oResult.GetUnit(P.ppVISCOSITY_LIQUID));
            Assert.Equal("C", oResult.GetUnit(P.ppFREEZING_POINT));
            Assert.Equal("g/mol", oResult.GetUnit(P.ppMOLECULAR_WEIGHT));
            Assert.Equal("-", oResult.GetUnit(P.ppVAP_PRES_DERIV_TEMP));
        }

        [Fact]
        public void GetFluidState_ClassifiesTheState()
        {
            Setting.SetPhysPropFluid(1, R134a, 0f);
            float flPsat = (float)Model.PsatR134a(Model.T0);
            // The pressures are 1 % above the saturation pressure, equal to it and 1 % below it.
            Assert.Equal(S.ppSubcooledLiquid, Calc.GetFluidState(0f, flPsat * 1.01f));
            Assert.Equal(S.ppSaturated, Calc.GetFluidState(0f, flPsat));
            Assert.Equal(S.ppSuperheatedVapor, Calc.GetFluidState(0f, flPsat * 0.99f));
            Assert.Equal(S.ppNotAppliable, Calc.GetFluidState(0f, Model.UNDEF));

            // Between the mixture's dew and bubble pressures lies its two-phase band.
            Setting.SetPhysPropFluid(1, R407C, 0f);
            // At 0 °C, Psat at T0 + 3.5 K is the bubble pressure and Psat at T0 - 3.5 K is the dew
            // pressure. Their mean lies strictly between the two.
            float flMid = (float)(Model.PsatR407C(Model.T0 + 3.5) + Model.PsatR407C(Model.T0 - 3.5)) / 2;
            Assert.Equal(S.ppLiquidVaporMixture, Calc.GetFluidState(0f, flMid));
        }

        [Fact]
        public void Get2phData_FillsItsNineSlots()
        {
            Setting.SetPhysPropFluid(1, R134a, 0f);
            double[] adblResult = new double[9];
            // The array must already hold nine entries. It is passed by ref and all nine are
            // compared.
            Calc.Get2phData(0, Model.PsatR134a(Model.T0), 0, 1, null, ref adblResult);

            // Index 5 is expected to hold the ideal-gas vapour density at the saturation pressure,
            // p/(Rs T).
            double dblRhoV = Model.PsatR134a(Model.T0) / (Model.R134aGasConst * Model.T0);
            double[] adblExpected = { 1294.8, 0.267, 0.092, 1340, 0.0116 / 1000, dblRhoV, 0.0107, 0.0116, 900 };
            for (int i = 0; i < 9; i++)
                Near(adblExpected[i], adblResult[i]);
        }

        [Fact]
        public void GetQuality_GivenHP_InsideTheDome_AndClamped()
        {
            Setting.SetPhysPropFluid(1, R134a, 0f);
            float flP = (float)Model.PsatR134a(Model.T0);
            // At Psat(0 °C) the liquid enthalpy is 0 and the vapour enthalpy is R134aLatentAtT0.
            // Half of that enthalpy gives (h - hL)/(hV - hL) = 0.5.
            Assert.Equal(0.5, Calc.GetQuality_GivenHP((float)Model.R134aLatentAtT0 / 2, flP, ref Msg), 4);
            Assert.Equal("", Msg);

            // Enthalpies outside hL to hV are expected to clamp to 0 or 1. They also leave a
            // warning that starts with W002 when below and W003 when above.
            Assert.Equal(0f, Calc.GetQuality_GivenHP(-1000f, flP, ref Msg));
            Assert.StartsWith("W002", Msg);
            Assert.Equal(1f, Calc.GetQuality_GivenHP((float)Model.R134aLatentAtT0 + 1000f, flP, ref Msg));
            Assert.StartsWith("W003", Msg);
        }

        [Fact]
        public void GetQuality_GivenHT_InsideTheDome()
        {
            Setting.SetPhysPropFluid(1, R134a, 0f);
            Assert.Equal(0.25, Calc.GetQuality_GivenHT((float)Model.R134aLatentAtT0 / 4, 0f, ref Msg), 4);
        }

        [Fact]
        public void GetQuality_GivenTP_ForAMixture_AndW001ForAPureFluid()
        {
            // The mixture at 0 C and the saturation pressure of the mid-glide temperature.
            Setting.SetPhysPropFluid(1, R407C, 0f);
            // At Psat(T0) the bubble temperature is -3.5 °C and the dew temperature is 3.5 °C. So
            // 0 °C lies halfway: TB + x g = 269.65 K + 0.5 × 7 K = 273.15 K.
            Assert.Equal(0.5, Calc.GetQuality_GivenTP(0f, (float)Model.PsatR407C(Model.T0), ref Msg), 4);

            Setting.SetPhysPropFluid(1, R134a, 0f);
            Assert.Equal(Model.UNDEF, Calc.GetQuality_GivenTP(0f, (float)Model.PsatR134a(Model.T0), ref Msg));
            Assert.StartsWith("W001", Msg);
        }

        [Fact]
        public void GetStartingEvapTemp_AtTheQualityFromHP_OrUndefinedOnAWarning()
        {
            Setting.SetPhysPropFluid(1, R407C, 0f);
            float flP = (float)Model.PsatR407C(Model.T0 + 3.5);
            // At this pressure the bubble point is 0 °C, where the liquid enthalpy is 0, and the
            // dew point is 7 °C. The mean of the two enthalpies gives quality 0.5, so the expected
            // temperature is 0 + 0.5 × 7 = 3.5 °C.
            float flH = (float)(0 + Model.R407CVaporEnthalpy(Model.T0 + 7)) / 2;
            Assert.Equal(3.5, Calc.GetStartingEvapTemp(flH, flP, ref Msg), 3);

            Assert.Equal(Model.UNDEF, Calc.GetStartingEvapTemp(-1000f, flP, ref Msg));
            Assert.StartsWith("W002", Msg);
        }
    }
}
