using CLApplib;
using Xunit;
using P = CLApplib.CPhysPropCalculator.ppProperty;
using S = CLApplib.CPhysPropCalculator.ppFluidState;

namespace CLApplib.Tests
{
    public class RuleTests : CalculatorTestBase
    {
        [Theory]
        [InlineData("E1: Could not read data", 1000)]
        [InlineData("E2: Could not open file", 1010)]
        [InlineData("E3: Not valid\0\0", 1020)]
        [InlineData("E4: Fluid not set", 1030)]
        [InlineData("Could not open file", 1010)]   // a fragment at the first character counts too
        [InlineData("E5: something else", -1)]
        public void GetErrCodeFromStrMsg_MapsTheKnownFragments(string sMsg, int iCode)
        {
            Assert.Equal(iCode, CAPPLIB_Decl.GetErrCodeFromStrMsg(sMsg));
        }

        [Fact]
        public void PhysPropDirect_InputCount_DecidesTheSolver()
        {
            // A lone temperature is the saturated liquid of a pure fluid.
            Near(Model.PsatR134a(Model.T0), Prop(R134a, P.ppSATURATION_PRESSURE, 0, Model.UNDEF, Model.UNDEF));
            // With temperature, pressure and quality, asking for the pressure drops the pressure ...
            Near(Model.PsatR134a(Model.T0), Prop(R134a, P.ppSATURATION_PRESSURE, 0, 5e5, 1));
            // ... and asking for anything else drops the quality: a P-T flash of subcooled liquid.
            Assert.Equal(Model.UNDEF, Prop(R134a, P.ppDENSITY_VAPOR, 0, 5e5, 1));
        }

        [Fact]
        public void UnknownQuantityCode_GivesMinus999997()
        {
            double dblT = 0, dblP = Model.UNDEF, dblX = 0, dblConc = 0;
            int iFluid = R134a, iProp = 99;
            Assert.Equal(-999997d, Calc.PhysPropDirect(ref dblT, ref dblP, ref dblX, ref dblConc, ref iFluid, ref iProp));
            Assert.Equal(-999997f, Prop(Water, P.ppLATENT_HEAT, 10, 1e5, 0));
        }

        [Fact]
        public void HyCool_InterpolatesBetweenColumns_AndSwitchesLinesAboveTheirTemperature()
        {
            // 35 % lies between the 30 % and 40 % columns; 55 % extends the 45 % and 50 % ones.
            double dbl30 = -0.4753508 * 10 + 1257.5, dbl40 = -0.51229 * 10 + 1304.5;
            double dbl45 = -0.530754 * 10 + 1328.7, dbl50 = -0.5523 * 10 + 1359;
            Near((dbl30 + dbl40) / 2, Prop(HyCool, P.ppDENSITY_LIQUID, 10, 1e5, 0, 35f));
            Near(dbl50 + (dbl50 - dbl45), Prop(HyCool, P.ppDENSITY_LIQUID, 10, 1e5, 0, 55f));
            // Conductivity takes rows 3 and 4 above 20 C.
            Near(0.001005 * 25 + 0.514, Prop(HyCool, P.ppTHERMAL_CONDUCTIVITY_LIQUID, 25, 1e5, 0, 30f));
            Near(0.00184 * 15 + 0.498, Prop(HyCool, P.ppTHERMAL_CONDUCTIVITY_LIQUID, 15, 1e5, 0, 30f));
            Assert.Equal(-30f, Prop(HyCool, P.ppFREEZING_POINT, 10, 1e5, 0, 30f));
        }

        [Fact]
        public void GetFluidState_AboveTheCriticalTemperature_IsVapor()
        {
            Setting.SetPhysPropFluid(1, R134a, 0f);
            Assert.Equal(S.ppVapor, Calc.GetFluidState(150f, 1e5f));
        }

        [Fact]
        public void AnInputErrorOfOneCall_DoesNotStopTheNext()
        {
            // The glide from temperature alone finds the quality missing; the next lookups on the
            // same calculator still work.
            Prop(R407C, P.ppGLIDE, 0, Model.UNDEF, Model.UNDEF);
            Near(Model.PsatR407C(Model.T0 + 3.5), Prop(R407C, P.ppSATURATION_PRESSURE, 0, Model.UNDEF, 0));
            Near(Model.R407CVaporEnthalpy(Model.T0 + 7), Prop(R407C, P.ppENTHALPY_VAPOR, Model.UNDEF, Model.PsatR407C(Model.T0 + 3.5), 1));
        }
    }
}
