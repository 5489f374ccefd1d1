// Prints the properties of one fluid on side 1:
//   dotnet run --project example -- <fluid code> <T in C> [<p in Pa>] [<concentration in %>]
using System;
using System.Globalization;
using CLApplib;
using P = CLApplib.CPhysPropCalculator.ppProperty;

class Program
{
    static void Main(string[] args)
    {
        // A missing argument gives dflt; a present one is parsed with the invariant culture, so a
        // decimal point is expected on any locale, and text that is not a number throws.
        Func<int, float, float> arg = (i, dflt) => args.Length > i ? float.Parse(args[i], CultureInfo.InvariantCulture) : dflt;
        // -1e+35 marks an undefined input, the value the tests call UNDEF. With only a
        // temperature, p is undefined and x is 0. Once a pressure is given, x becomes undefined
        // instead: "81 0 5e5" gives p 5e5 and x -1e+35.
        float sngT = arg(1, 0f), sngP = arg(2, -1e+35f), sngX = args.Length > 2 ? -1e+35f : 0f;
        // Must be short, because it is passed by ref and a ref argument needs the exact parameter
        // type.
        short iSide = 1;

        // FluidFiles is copied next to this program, so its folder is the working folder.
        CPhysPropGlobalSetting oSetting = new CPhysPropGlobalSetting();
        oSetting.SetPhysPropWorkingFolder(AppContext.BaseDirectory);
        // args[0] is required, so running with no arguments throws here.
        oSetting.SetPhysPropFluid(iSide, int.Parse(args[0]), arg(3, 0f));

        CPhysPropCalculator oCalc = new CPhysPropCalculator();
        // All four are passed by ref, so GetFluidState below uses whatever sngT and sngP this call
        // leaves.
        CPhysPropResult r = oCalc.GetAllPhysProp(ref sngT, ref sngP, ref sngX, ref iSide);
        var rows = new (P, float)[]
        {
            (P.ppSATURATION_PRESSURE, r.get_SaturationPressure()), (P.ppSATURATION_TEMPERATURE, r.get_SaturationTemperature()),
            (P.ppCRITICAL_PRESSURE, r.get_CriticalPressure()), (P.ppCRITICAL_TEMPERATURE, r.get_CriticalTemperature()),
            (P.ppFREEZING_POINT, r.get_FreezingPoint()), (P.ppGLIDE, r.get_Glide()), (P.ppLATENT_HEAT, r.get_LatentHeat()),
            (P.ppMOLECULAR_WEIGHT, r.get_MolecularWeight()), (P.ppSURFACE_TENSION, r.get_SurfaceTension()),
            (P.ppDENSITY_LIQUID, r.get_DensityLiquid()), (P.ppDENSITY_VAPOR, r.get_DensityVapor()),
            (P.ppENTHALPY_LIQUID, r.get_EnthalpyLiquid()), (P.ppENTHALPY_VAPOR, r.get_EnthalpyVapor()),
            (P.ppENTROPY_LIQUID, r.get_EntropyLiquid()), (P.ppENTROPY_VAPOR, r.get_EntropyVapor()),
            (P.ppSPECIFIC_HEAT_LIQUID, r.get_SpecificHeatLiquid()), (P.ppSPECIFIC_HEAT_VAPOR, r.get_SpecificHeatVapor()),
            (P.ppTHERMAL_CONDUCTIVITY_LIQUID, r.get_ThermalConductivityLiquid()), (P.ppTHERMAL_CONDUCTIVITY_VAPOR, r.get_ThermalConductivityVapor()),
            (P.ppVISCOSITY_LIQUID, r.get_ViscosityLiquid()), (P.ppVISCOSITY_VAPOR, r.get_ViscosityVapor()),
        };
        // Substring(2) drops the pp prefix, so ppGLIDE prints as GLIDE. G7 prints at most seven
        // significant digits.
        foreach (var (ePhysProp, value) in rows)
            Console.WriteLine("{0,-32}{1,16} {2}", ePhysProp.ToString().Substring(2), value.ToString("G7", CultureInfo.InvariantCulture), r.GetUnit(ePhysProp));

        if (args.Length > 2)
            Console.WriteLine("Fluid state: " + oCalc.GetFluidState(sngT, sngP));
    }
}
